/*
 * Sets up the main flyout page: it sizes the banner by device height, labels the menu page from
 * one resource string, keeps IsOccluded true while the flyout covers the detail, and notifies the
 * view model whenever the menu opens.
 */
using LanveDor;
using Prism.Mvvm;
using Xamarin.Forms;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;
using LanveDor.Common;

[assembly: XamlCompilation (XamlCompilationOptions.Compile)]
namespace LanveDor {
	public partial class MainNavigationPage : global::Xamarin.Forms.MasterDetailPage, global::Prism.Navigation.IMasterDetailPageOptions, global::Prism.Navigation.IFlyoutPageOptions {
		private bool isOccluded;
		public bool IsOccluded {
			get => isOccluded;
			set {
				isOccluded = value;
				OnPropertyChanged("IsOccluded");
			}
		}
		public MainNavigationPage ()
		{
			InitializeComponent ();
			UpdateBannerHeight ();
			UpdateIcons ();
		}
		void UpdateIcons ()
		{
			mainMenuPage.IconImageSource = (string)ResourceHelper.GetString ("MainMenu");
			mainMenuPage.Title = ResourceHelper.GetString ("MainMenu");
			mainMenuPage.AutomationId = ResourceHelper.GetString ("MainMenu");
		}
		void UpdateBannerHeight ()
		{
			if (VisualDesign.IsSmallDeviceHeight) {
				bannerView.HeightRequest = 60;
			} else {
				bannerView.HeightRequest = 146;
			}
		}
		public bool IsPresentedAfterNavigation => false;
		protected override void OnPropertyChanging ([CallerMemberName] string? propertyName = null)
		{
			// Runs before IsPresented changes, so a still-closed flyout means it is opening;
			// IsOccluded turns true before the flyout appears.
			if (propertyName == Xamarin.Forms.FlyoutPage.IsPresentedProperty.PropertyName && !IsPresented)
				IsOccluded = true;
			base.OnPropertyChanging (propertyName);
		}
		protected override void OnPropertyChanged ([CallerMemberName] string? propertyName = null)
		{
			// Runs after the change, so a closed flyout means it just closed and IsOccluded
			// clears; opening leaves it true.
			if (propertyName == Xamarin.Forms.FlyoutPage.IsPresentedProperty.PropertyName && !IsPresented)
				IsOccluded = false;
			base.OnPropertyChanged (propertyName);
		}
		void self_IsPresentedChanged (object sender, EventArgs e)
		{
			if (self.IsPresented)
				try {
					((MainNavigationPageViewModel) BindingContext).OnMenuOpened ();
				} catch (Exception exc) {
					global::System.Console.WriteLine (exc.Message);
				}
		}
	}
}

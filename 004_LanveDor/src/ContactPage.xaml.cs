/*
 * Exposes a two-way bindable NeedToReload flag that turns true whenever the page appears and false
 * when it disappears, so bound code can follow the page's visibility.
 */
using LanveDor.Common;
using LanveDor.Common.Automation;
using Xamarin.Forms;

namespace LanveDor {
	public partial class ContactPage : Views.BasePage {
		/// <summary>
		/// The default is false, so the flag stays false until the page first appears.
		/// </summary>
		public static readonly BindableProperty NeedToReloadProperty = BindableProperty.Create("NeedToReload", typeof(bool), typeof(JobDetailsPage), false, BindingMode.TwoWay);

		public ContactPage() {
			InitializeComponent();
		}

		protected override void OnAppearing() {
			base.OnAppearing();
			NeedToReload = true;
		}

		protected override void OnDisappearing() {
			base.OnDisappearing();
			NeedToReload = false;
		}

		public bool NeedToReload {
			get { return (bool)GetValue(NeedToReloadProperty); }
			set { SetValue(NeedToReloadProperty, value); }
		}
	}
}

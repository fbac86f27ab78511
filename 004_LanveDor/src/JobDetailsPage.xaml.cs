/*
 * Code-behind for a job details page: it pads the bottom safe area, caps map zoom on Android and
 * builds a toolbar whose favourite command binds to the page's binding context. It watches the
 * parent layout so that it can hide doubled separators when the layout becomes visible, and it
 * copies the layout's accessibility-tree flag into HideDescendants. When the page appears, it
 * subscribes to a favourite event that rebuilds the toolbar. Back navigation and the close button
 * dispose the map.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Models;
using LanveDor.Utils;
using LanveDor.Views;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Work;
using Prism.Events;
using Prism.Services;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Xamarin.Forms.Maps;

namespace LanveDor
{
	public partial class JobDetailsPage : BasePage
	{
		/// <summary>
		/// Defaults to false. It becomes true when the parent layout is excluded from the
		/// accessibility tree.
		/// </summary>
		public static readonly BindableProperty HideDescendantsProperty =
			BindableProperty.Create(nameof(HideDescendants), typeof(bool), typeof(JobDetailsPage));

		public bool HideDescendants
		{
			get => (bool)GetValue(HideDescendantsProperty);
			set => SetValue(HideDescendantsProperty, value);
		}

		public JobDetailsPage()
		{
			InitializeComponent();
			parentLayout.PropertyChanged += OnParentLayoutPropertyChanged;
			ApplySafeAreas();
			if (DeviceInfo.Platform == DevicePlatform.Android) {
				map.MaxZoom = 1;
			}
			// Builds the toolbar in its not-favourite state. OnAppearing later subscribes this
			// same method to FavoriteJobEvent so the toolbar is rebuilt with the reported state.
			AdJobDetailsToolbarItem(false);
		}

		protected override bool OnBackButtonPressed()
		{
			var res = base.OnBackButtonPressed();

			// The map is disposed only when the base class handled the back press.
			if (res)
			{
				DisposeMap();
			}

			return res;
		}

		protected void CloseButtonClicked(object sender, EventArgs args)
		{
			DisposeMap();
		}

		private async void DisposeMap()
		{
			map.Dispose();
			await Task.Delay(10);
		}

		private void ApplySafeAreas()
		{
			parentLayout.ApplySafeArea(UiExtensions.Direction.Bottom);
		}

		private void OnParentLayoutPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(parentLayout.IsVisible) && parentLayout.IsVisible)
			{
				RemoveSeparatorDuplicates();
			}
			else if (e.PropertyName == AutomationProperties.IsInAccessibleTreeProperty.PropertyName)
			{
				// The getter returns a nullable bool. When the flag is unset, the negation is null
				// and HideDescendants falls back to false.
				HideDescendants = !AutomationProperties.GetIsInAccessibleTree(parentLayout) ?? false;
			}
		}

		private void RemoveSeparatorDuplicates()
		{
			View currentVisibleView = null;
			// ToList takes a snapshot of the visible children before any IsVisible flag changes in
			// the loop. For example, with Label, BoxView, BoxView(innerSeparator), Label, the
			// second BoxView is hidden.
			foreach (var view in sectionsLayout.Children.Where(v => v.IsVisible).ToList())
			{
				if (view is BoxView)
				{
					// A hidden separator leaves currentVisibleView unchanged, so any further
					// innerSeparator BoxViews in the same run are hidden too.
					if (currentVisibleView != null && view.Style == Resources["innerSeparator"])
					{
						view.IsVisible = false;
					}
					else
					{
						currentVisibleView = view;
					}
				}
				else
				{
					currentVisibleView = null;
				}
			}
		}

		public void AdJobDetailsToolbarItem(bool IsFavorite)
		{
			var ShowFavoriteJobs = FeatureToggleRegistry.ContainsEnabled(Feature.ShowFavoriteJobs);
			const string actionIconFavorite = "ic_star_unfilled";
			const string actionIconFavorited = "ic_star_filled";
			const string actionIconShare = "ic_share";

			var favoriteToolbarItem = new ToolbarItem()
			{
				IconImageSource = IsFavorite ? actionIconFavorited : actionIconFavorite,
				Order = ToolbarItemOrder.Primary,
				Priority = 0,
				AutomationId = "JobFavorite"
			};

			var shareToolbarItem = new ToolbarItem()
			{
				IconImageSource = actionIconShare,
				Order = ToolbarItemOrder.Primary,
				Priority = 1,
				AutomationId = "JobShare"
			};

			favoriteToolbarItem.SetBinding(MenuItem.CommandProperty, new Binding
			{
				Path = "BindingContext.FavouriteClickCommand",
				Source = RelativeBindingSource.TemplatedParent
			});
			shareToolbarItem.SetBinding(MenuItem.CommandProperty, new Binding
			{
				Path = "BindingContext.ShareClickCommand",
				Source = RelativeBindingSource.TemplatedParent
			});

			AutomationProperties.SetIsInAccessibleTree(favoriteToolbarItem, true);
			AutomationProperties.SetIsInAccessibleTree(shareToolbarItem, true);

			AutomationProperties.SetName(favoriteToolbarItem, IsFavorite ? ResourceHelper.GetString("Unfavorite") : ResourceHelper.GetString("Favorite"));
			AutomationProperties.SetName(shareToolbarItem, ResourceHelper.GetString("Share"));

			// Clearing first stops repeated calls from stacking items. The favourite item is added
			// only when the ShowFavoriteJobs toggle is enabled.
			Device.BeginInvokeOnMainThread(() =>
				{
					ToolbarItems.Clear();
					if (ShowFavoriteJobs)
					{
						ToolbarItems.Add(favoriteToolbarItem);
					}
				});
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// The subscription is made on every appearance.
			App.CurrentApp.Resolve<IEventAggregator>().GetEvent<FavoriteJobEvent>().Subscribe(AdJobDetailsToolbarItem);
			if (VisualDesign.IsAndroid)
			{
				// Android only: the apply button takes focus before the left and right buttons,
				// which share index 310.
				applyButton.TabIndex = 300;
				leftButton.TabIndex = 310;
				rightButton.TabIndex = 310;
			}
		}
	}
}

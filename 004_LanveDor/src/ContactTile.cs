/*
 * Lays out a white, tappable contact row: an icon, then a title over a detail label, and on iOS a
 * trailing chevron button. Bindable properties push each new value into the matching child control
 * through its property-changed callback. A tap on the row or the chevron goes to OnInternalTapped.
 * If TappedCommand allows it, the row shades its background, runs the command, and then queues a
 * delayed reset back to white.
 */
using System;
using System.Threading.Tasks;
using Prism.Commands;
using Xamarin.Forms;

namespace LanveDor
{
	public class ContactTile : StackLayout
	{
		#region Controls

		/// <summary>
		/// Holds the title above the detail, and sits between the icon and the chevron in the row.
		/// </summary>
		private StackLayout labelsContainer;

		private Label titleLabel;

		private Label detailLabel;

		private Image iconImage;

		/// <summary>
		/// Created only on iOS and null on other platforms, which is why every use of it is guarded
		/// by VisualDesign.IsiOS.
		/// </summary>
		private ImageButton chevronImage;

		#endregion

		public ContactTile()
		{
			Orientation = StackOrientation.Horizontal;
			Spacing = 16;
			Padding = new Thickness(VisualDesign.IsiOS ? 17 : 16, 16, 16, 8);
			HorizontalOptions = LayoutOptions.FillAndExpand;
			VerticalOptions = LayoutOptions.StartAndExpand;
			// Starts white to match the unpressed colour that ChangePressed(false) restores.
			BackgroundColor = Color.White;

			// Labels
			labelsContainer = new StackLayout
			{
				Padding = 0,
				Orientation = StackOrientation.Vertical,
				Spacing = 4,
			};
			titleLabel = new Label
			{
				FontSize = 16,
				TextColor = Colors.Black,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				WidthRequest = 269,
			};
			if (VisualDesign.IsiOS)
			{
				titleLabel.FontFamily = Fonts.Medium;
			}
		AutomationProperties.SetIsInAccessibleTree(titleLabel, true);

		detailLabel = new Label
		{
			FontSize = VisualDesign.IsiOS ? 15 : 14,
			TextColor = Colors.Black54,
			WidthRequest = 269,
		};
		if (VisualDesign.IsiOS)
		{
			detailLabel.Margin = new Thickness(0, 8, 0, 0);
		}
			AutomationProperties.SetIsInAccessibleTree(detailLabel, true);

			// Icon
			iconImage = new Image
			{
				HeightRequest = 46,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,

			};
			// The icon is kept out of the accessibility tree, so screen readers visit only the
			// labels and the chevron.
			AutomationProperties.SetIsInAccessibleTree(iconImage, false);

			// Add the controls
			labelsContainer.Children.Add(titleLabel);
			labelsContainer.Children.Add(detailLabel);
			Children.Add(iconImage);
			// The order of Children sets the left-to-right order: icon, then labels, with the
			// chevron appended last on iOS.
			Children.Add(labelsContainer);

			if (VisualDesign.IsiOS)
			{
                chevronImage = new ImageButton 
                {
                    HeightRequest = 46,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    BackgroundColor = Colors.Transparent,
                    Source = "chevron",
                    Command = new Command(OnInternalTapped),
                };

				Children.Add(chevronImage);
				AutomationProperties.SetIsInAccessibleTree(chevronImage, true);
			}

			// Gesture recognizers
			GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OnInternalTapped) });
		}

		public string Detail
		{
			get { return (string)GetValue(DetailProperty); }
			set { SetValue(DetailProperty, value); }
		}

		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		public ImageSource Icon
		{
			get { return (ImageSource)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public string ContactTileTabIndex
		{
			get { return (string)GetValue(ContactTileTabIndexProperty); }
			set { SetValue(ContactTileTabIndexProperty, value); }
		}

		public string ContactTileAccessibilityName
		{
			get { return (string)GetValue(ContactTileAccessibilityNameProperty); }
			set { SetValue(ContactTileAccessibilityNameProperty, value); }
		}

		public DelegateCommand TappedCommand
		{
			get { return (DelegateCommand)GetValue(TappedCommandProperty); }
			set { SetValue(TappedCommandProperty, value); }
		}

		/// <summary>
		/// Each content property forwards its new value to a child control in its callback; a null
		/// title or detail clears that label's text.
		/// </summary>
		public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(ContactTile), null, BindingMode.TwoWay, propertyChanged: OnDetailChanged);

		public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(ContactTile), null, BindingMode.TwoWay, propertyChanged: OnTitleChanged);

		public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(ContactTile), null, BindingMode.TwoWay, propertyChanged: OnIconChanged);

		/// <summary>
		/// No change callback is set, because the command is read only when a tap happens.
		/// </summary>
		public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(DelegateCommand), typeof(ContactTile));

		public static readonly BindableProperty ContactTileTabIndexProperty = BindableProperty.Create(nameof(ContactTileTabIndex), typeof(string), typeof(ContactTile), null, BindingMode.OneWay, propertyChanged: OnContactTileTabIndexChanged);

		public static readonly BindableProperty ContactTileAccessibilityNameProperty = BindableProperty.Create(nameof(ContactTileAccessibilityName), typeof(string), typeof(ContactTile), null, BindingMode.OneWay, propertyChanged: OnContactTileAccessibilityNameChanged);

		private static void OnDetailChanged(BindableObject bindable, object oldValue, object newValue)
		{
			((ContactTile)bindable).detailLabel.Text = newValue?.ToString();
		}

		private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
		{
			((ContactTile)bindable).titleLabel.Text = newValue?.ToString();
		}

		private static void OnIconChanged(BindableObject bindable, object oldValue, object newValue)
		{
			((ContactTile)bindable).iconImage.Source = (ImageSource)newValue;
		}

		private void OnInternalTapped()
		{
			// A null command counts as not executable, so the row ignores taps and never shades
			// until a command is bound and allows execution.
			if (TappedCommand?.CanExecute() ?? false)
			{
				ChangePressed(true);

				TappedCommand?.Execute();

				// The reset is queued rather than done at once so the shaded colour stays visible
				// for the 300 ms that ClearPressedLater waits.
				Device.BeginInvokeOnMainThread(ClearPressedLater);
			}
		}

		private void ChangePressed(bool pressed)
		{
			BackgroundColor = pressed ? Colors.WhiteShaded : Colors.White;
		}

		/// <summary>
		/// Nothing awaits this method, so each accepted tap starts its own independent
		/// delay-then-reset.
		/// </summary>
		private async void ClearPressedLater()
		{
			await Task.Delay(300);
			ChangePressed(false);
		}


		private static void OnContactTileTabIndexChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var contactTile = bindable as ContactTile;

			// The bound string is parsed as an integer. The title gets that value, and the detail
			// and chevron get it plus 10: "3" gives the title 3 and both the detail and the
			// chevron 13.
			contactTile.titleLabel.TabIndex = int.Parse(newValue?.ToString());
			contactTile.detailLabel.TabIndex = int.Parse(newValue?.ToString()) +10;
			if (VisualDesign.IsiOS)
			{ 
				contactTile.chevronImage.TabIndex = int.Parse(newValue?.ToString()) + 10;
			}			
		}
		private static void OnContactTileAccessibilityNameChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var contactTile = bindable as ContactTile;
			if (VisualDesign.IsiOS)
			{
				// Only the chevron receives the name; on other platforms the value is stored on
				// the property but applied to no control.
				contactTile.chevronImage.SetValue(AutomationProperties.NameProperty, newValue);
			}
		}
	}
}

/*
 * Builds the whole page in code: shared styles go into the page resources, then a scrolling
 * disclaimer with a phone-confirmation checkbox, confirm and cancel buttons, a hidden phone-update
 * popup and an activity overlay are layered in one absolute layout. Controls bind by name to the
 * auto-wired view model, which supplies commands, phone text and error state.
 */
using System;
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.ViewModels;
using LanveDor.Views;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace LanveDor
{
    public partial class CallOffDisclaimerPage : BasePage, INavigationAware, INavigatedAware
    {
        // Views built in code by InitializeComponent
        CheckBox checkBox;
        CustomEntry phoneEntry;
        StateButton updateMyNumberButton;
        /// <summary>
        /// Starts hidden and is shown through its IsShowing binding to
        /// IsUpdateMyNumberPopupVisible.
        /// </summary>
        ActionBarPopup updateMyNumberPopup;

        void InitializeComponent()
        {
            var resources = new ResourceDictionary();

            var primaryButton = new Style(typeof(StateButton));
            primaryButton.Setters.Add(CreateSetter(VisualElement.HeightRequestProperty, 36d));
            primaryButton.Setters.Add(CreateSetter(Button.BorderRadiusProperty, ByPlatform(8, 2)));
            primaryButton.Setters.Add(CreateSetter(StateButton.NormalTextColorProperty, Colors.White));
            primaryButton.Setters.Add(CreateSetter(StateButton.NormalBackgroundColorProperty, Colors.ButtonBackground));
            primaryButton.Setters.Add(CreateSetter(StateButton.PressedTextColorProperty, Colors.ButtonBackground));
            primaryButton.Setters.Add(CreateSetter(StateButton.PressedBackgroundColorProperty, Colors.White));
            primaryButton.Setters.Add(CreateSetter(Button.FontSizeProperty, 12d));
            primaryButton.Setters.Add(CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand));
            primaryButton.Setters.Add(CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Center));
            primaryButton.Setters.Add(CreateSetter(View.MarginProperty, new Thickness(24, 0, 24, 8)));
            resources.Add("primaryButton", primaryButton);

            var secondaryButton = new Style(typeof(StateButton));
            secondaryButton.Setters.Add(CreateSetter(VisualElement.HeightRequestProperty, 40d));
            secondaryButton.Setters.Add(CreateSetter(StateButton.NormalTextColorProperty, Colors.DefaultForeground));
            secondaryButton.Setters.Add(CreateSetter(StateButton.NormalBackgroundColorProperty, Colors.White));
            secondaryButton.Setters.Add(CreateSetter(StateButton.PressedTextColorProperty, Colors.White));
            secondaryButton.Setters.Add(CreateSetter(StateButton.PressedBackgroundColorProperty, Colors.ButtonBackground));
            secondaryButton.Setters.Add(CreateSetter(Button.FontSizeProperty, ByPlatform(14d, 12d)));
            secondaryButton.Setters.Add(CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Center));
            secondaryButton.Setters.Add(CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand));
            secondaryButton.Setters.Add(CreateSetter(View.MarginProperty, new Thickness(24, 0)));
            resources.Add("secondaryButton", secondaryButton);

            var labelStyleBold = new Style(typeof(Label));
            labelStyleBold.Setters.Add(CreateSetter(Label.TextColorProperty, Colors.Black));
            labelStyleBold.Setters.Add(CreateSetter(Label.FontSizeProperty, ByPlatform(15d, 16d)));
            labelStyleBold.Setters.Add(CreateSetter(Label.FontFamilyProperty, Fonts.Regular));
            resources.Add("labelStyleBold", labelStyleBold);

            var descriptionStyle = new Style(typeof(CustomLabel));
            descriptionStyle.Setters.Add(CreateSetter(Label.FontSizeProperty, ByPlatform(16.5d, 14d)));
            descriptionStyle.Setters.Add(CreateSetter(View.MarginProperty, ByPlatform(new Thickness(0, 0, 15, 0), new Thickness(0, 0))));
            descriptionStyle.Setters.Add(CreateSetter(Label.FontFamilyProperty, Fonts.Regular));
            descriptionStyle.Setters.Add(CreateSetter(Label.TextColorProperty, Colors.WarmGreyLight));
            resources.Add("descriptionStyle", descriptionStyle);

            var popupTitle = new Style(typeof(Label));
            popupTitle.Setters.Add(CreateSetter(Label.FontFamilyProperty, ByPlatform(Fonts.SemiBold, Fonts.Medium)));
            popupTitle.Setters.Add(CreateSetter(Label.TextColorProperty, Colors.Black));
            popupTitle.Setters.Add(CreateSetter(Label.HorizontalTextAlignmentProperty, TextAlignment.Center));
            popupTitle.Setters.Add(CreateSetter(Label.FontSizeProperty, 19d));
            popupTitle.Setters.Add(CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Center));
            resources.Add("popupTitle", popupTitle);

            var popupDisabledTitle = new Style(typeof(Label)) { BasedOn = popupTitle };
            popupDisabledTitle.Setters.Add(CreateSetter(Label.TextColorProperty, Colors.WarmGreyDark));
            resources.Add("popupDisabledTitle", popupDisabledTitle);

            var popupText = new Style(typeof(CustomLabel));
            popupText.Setters.Add(CreateSetter(Label.FontFamilyProperty, Fonts.Regular));
            popupText.Setters.Add(CreateSetter(Label.TextColorProperty, Colors.WarmGreyDark));
            popupText.Setters.Add(CreateSetter(Label.FontSizeProperty, ByPlatform(15d, 14.5d)));
            popupText.Setters.Add(CreateSetter(Label.HorizontalTextAlignmentProperty, TextAlignment.Center));
            popupText.Setters.Add(CreateSetter(CustomLabel.LineSpacingProperty, 6d));
            resources.Add("popupText", popupText);

            var popupButton = new Style(typeof(StateButton));
            popupButton.Setters.Add(CreateSetter(Button.CornerRadiusProperty, ByPlatform(8, 2)));
            popupButton.Setters.Add(CreateSetter(Button.FontFamilyProperty, ByPlatform(Fonts.SemiBold, Fonts.Medium)));
            popupButton.Setters.Add(CreateSetter(Button.FontSizeProperty, 12d));
            popupButton.Setters.Add(CreateSetter(VisualElement.HeightRequestProperty, 36d));
            resources.Add("popupButton", popupButton);

            var popupStack = new Style(typeof(StackLayout));
            popupStack.Setters.Add(CreateSetter(StackLayout.SpacingProperty, 8d));
            resources.Add("popupStack", popupStack);

            Resources = resources;
            ViewModelLocator.SetAutowireViewModel(this, true);
            Title = Translate("NotComing");

            // Disclaimer text
            var disclaimerTitle = new Label
            {
                Style = labelStyleBold,
                Text = Translate("Disclaimer"),
            };
            AutomationProperties.SetIsInAccessibleTree(disclaimerTitle, true);

            var disclaimerDescription = new CustomLabel
            {
                Style = descriptionStyle,
                Text = Translate("CallOffDisclaimerDescription"),
            };
            AutomationProperties.SetIsInAccessibleTree(disclaimerDescription, true);

            // Phone number confirmation
            checkBox = new CheckBox { Color = Colors.PrimaryBrand };
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsConfirmPhoneNumberChecked", BindingMode.TwoWay));
            AutomationProperties.SetIsInAccessibleTree(checkBox, true);
            checkBox.SetBinding(AutomationProperties.NameProperty, "CheckboxAccessibilityText");

            var confirmPhoneLabel = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = 16d,
            };
            confirmPhoneLabel.SetBinding(Label.TextProperty, "ConfirmPhoneNumber");
            AutomationProperties.SetIsInAccessibleTree(confirmPhoneLabel, true);
            var phoneLabelTap = new TapGestureRecognizer();
            phoneLabelTap.SetBinding(TapGestureRecognizer.CommandProperty, "PhoneNumberLabelTappedCommand");
            confirmPhoneLabel.GestureRecognizers.Add(phoneLabelTap);
            var checkedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsChecked", source: checkBox),
                Value = true,
            };
            checkedTrigger.Setters.Add(CreateSetter(Label.FontAttributesProperty, FontAttributes.Italic | FontAttributes.Bold));
            confirmPhoneLabel.Triggers.Add(checkedTrigger);

            var confirmPhoneRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                MinimumHeightRequest = 65d,
            };
            confirmPhoneRow.Children.Add(checkBox);
            confirmPhoneRow.Children.Add(confirmPhoneLabel);

            var showUpdateNumberButton = new StateButton
            {
                Padding = new Thickness(0),
                Text = Translate("UpdateNumberQue", VisualDesign.IsAndroid),
                FontFamily = Fonts.Medium,
                HeightRequest = 20d,
                Margin = new Thickness(0, 10, 0, 0),
                FontSize = ByPlatform(12d, 0d),
            };
            showUpdateNumberButton.SetValue(StateButton.NormalBackgroundColorProperty, Color.Transparent);
            showUpdateNumberButton.SetValue(StateButton.NormalTextColorProperty, Colors.PrimaryBrand);
            showUpdateNumberButton.SetBinding(Button.CommandProperty, "ShowUpdateNumberCommand");
            showUpdateNumberButton.SetValue(StateButton.HorizontalContentAlignmentProperty, TextAlignment.End);
            AutomationProperties.SetIsInAccessibleTree(showUpdateNumberButton, true);
            AutomationProperties.SetName(showUpdateNumberButton, Translate("UpdateNumberQue"));

            var confirmPhoneSection = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(0, 25),
            };
            confirmPhoneSection.Children.Add(confirmPhoneRow);
            confirmPhoneSection.Children.Add(showUpdateNumberButton);

            var scrollContent = new StackLayout
            {
                Spacing = 16d,
                Padding = new Thickness(0, 22),
            };
            scrollContent.Children.Add(disclaimerTitle);
            scrollContent.Children.Add(disclaimerDescription);
            scrollContent.Children.Add(confirmPhoneSection);

            var scrollView = new ScrollView
            {
                Padding = new Thickness(16, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = scrollContent,
            };

            var separator = new BoxView
            {
                VerticalOptions = LayoutOptions.End,
                Color = Colors.Black12,
                HeightRequest = 2d,
            };

            // Bottom actions
            var confirmButton = new StateButton
            {
                Text = Translate("ConfirmCallOff", VisualDesign.IsAndroid),
                Style = primaryButton,
            };
            confirmButton.SetBinding(Button.CommandProperty, "ConfirmCommand");
            AutomationProperties.SetIsInAccessibleTree(confirmButton, true);

            var cancelButton = new StateButton
            {
                Text = Translate("Cancel", VisualDesign.IsAndroid),
                Style = secondaryButton,
            };
            cancelButton.SetBinding(Button.CommandProperty, "CloseCommand");
            AutomationProperties.SetIsInAccessibleTree(cancelButton, true);

            var buttonsStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 27, 0, 16),
            };
            buttonsStack.Children.Add(confirmButton);
            buttonsStack.Children.Add(cancelButton);

            var mainStack = new StackLayout { Spacing = 0d };
            AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0, 0, 1, 1));
            mainStack.Children.Add(scrollView);
            mainStack.Children.Add(separator);
            mainStack.Children.Add(buttonsStack);

            var gradient = new GradientContentView { IsVisible = ByPlatform(false, true) };
            AbsoluteLayout.SetLayoutBounds(gradient, new Rectangle(0, 0, 1, 4));
            AbsoluteLayout.SetLayoutFlags(gradient, AbsoluteLayoutFlags.WidthProportional);
            gradient.SetValue(GradientContentView.OrientationProperty, GradientOrientation.Vertical);
            gradient.SetValue(GradientContentView.StartColorProperty, Colors.GradientEnd);
            gradient.SetValue(GradientContentView.EndColorProperty, Colors.GradientStart);

            // Update phone number popup
            var updateTitle = new Label
            {
                Style = popupTitle,
                Text = Translate("UpdateMyNumberTitle"),
            };

            var updateText = new CustomLabel
            {
                Style = popupText,
                Text = Translate("UpdateMyNumberText"),
            };

            var phoneBorder = new BoxView
            {
                HeightRequest = 50d,
                BackgroundColor = Colors.VeryLightPink,
            };
            AbsoluteLayout.SetLayoutBounds(phoneBorder, new Rectangle(0.5, 0.5, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(phoneBorder, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            phoneBorder.SetValue(VisualEffects.RoundCornerRadiusProperty, ByPlatform(5d, 4d));
            phoneBorder.Effects.Add(new RoundCornerEffect());
            var borderErrorTrigger = new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("PhoneError"),
                Value = true,
            };
            borderErrorTrigger.Setters.Add(CreateSetter(VisualElement.BackgroundColorProperty, Colors.Red));
            phoneBorder.Triggers.Add(borderErrorTrigger);

            var phoneBackground = new BoxView
            {
                HeightRequest = 48d,
                Margin = new Thickness(1, 1, 1, 1),
                BackgroundColor = ByPlatform(Colors.WhiteFaded, default(Color)),
            };
            AbsoluteLayout.SetLayoutBounds(phoneBackground, new Rectangle(0.5, 0.5, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(phoneBackground, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            phoneBackground.SetValue(VisualEffects.RoundCornerRadiusProperty, ByPlatform(5d, 4d));
            phoneBackground.Effects.Add(new RoundCornerEffect());
            var backgroundErrorTrigger = new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("PhoneError"),
                Value = true,
            };
            backgroundErrorTrigger.Setters.Add(CreateSetter(VisualElement.BackgroundColorProperty, ByPlatform(Colors.WhiteFaded, Colors.VeryLightPink)));
            phoneBackground.Triggers.Add(backgroundErrorTrigger);

            phoneEntry = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Keyboard = Keyboard.Telephone,
                VerticalOptions = LayoutOptions.Center,
                Placeholder = Translate("PhonePlaceholder"),
                PlaceholderColor = Colors.Black38,
                MaxLength = 255,
            };
            AbsoluteLayout.SetLayoutBounds(phoneEntry, new Rectangle(0.5, 0.5, 1, 1));
            AbsoluteLayout.SetLayoutFlags(phoneEntry, AbsoluteLayoutFlags.All);
            phoneEntry.SetValue(CustomEntry.ReturnKeyTypeProperty, ReturnKeyType.Done);
            phoneEntry.SetBinding(CustomEntry.DoneCommandProperty, "UpdateNumberCommand");
            phoneEntry.SetBinding(CustomEntry.HasErrorProperty, "PhoneError");
            phoneEntry.SetBinding(Entry.TextProperty, "NewCellPhoneNumber");
            phoneEntry.SetValue(CustomEntry.MaskProperty, EntryMasks.PHONE);
            phoneEntry.SetValue(CustomEntry.ValidationFunctionProperty, (Func<string, bool>)ValidationFunctions.PhoneNumber);
            phoneEntry.SetValue(CustomEntry.BorderWidthProperty, 0f);
            var entryErrorTrigger = new DataTrigger(typeof(CustomEntry))
            {
                Binding = new Binding("PhoneError"),
                Value = true,
            };
            entryErrorTrigger.Setters.Add(CreateSetter(Entry.TextColorProperty, Colors.Red));
            phoneEntry.Triggers.Add(entryErrorTrigger);

            var alertImage = new Image
            {
                Source = "alert",
                Margin = new Thickness(0, 0, 15, 0),
            };
            alertImage.SetBinding(VisualElement.IsVisibleProperty, "PhoneError");
            AbsoluteLayout.SetLayoutBounds(alertImage, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(alertImage, AbsoluteLayoutFlags.PositionProportional);

            var phoneLayout = new AbsoluteLayout { Margin = new Thickness(0, 10, 0, 0) };
            phoneLayout.Children.Add(phoneBorder);
            phoneLayout.Children.Add(phoneBackground);
            phoneLayout.Children.Add(phoneEntry);
            phoneLayout.Children.Add(alertImage);

            updateMyNumberButton = new StateButton
            {
                Style = popupButton,
                Margin = new Thickness(0, 10, 0, 0),
                Text = Translate("UpdateNumber"),
            };
            updateMyNumberButton.SetBinding(Button.CommandProperty, "UpdateNumberCommand");
            updateMyNumberButton.SetValue(StateButton.NormalTextColorProperty, Color.White);
            updateMyNumberButton.SetValue(StateButton.NormalBackgroundColorProperty, Colors.PrimaryBrand);

            var updateButtonContainer = new ContentView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = updateMyNumberButton,
            };

            var dontUpdateButton = new StateButton
            {
                Style = popupButton,
                Text = Translate("DontUpdate"),
            };
            dontUpdateButton.SetBinding(Button.CommandProperty, "DontUpdateCommand");
            dontUpdateButton.SetValue(StateButton.NormalTextColorProperty, Colors.PrimaryBrand);
            dontUpdateButton.SetValue(StateButton.NormalBackgroundColorProperty, Color.Transparent);

            var dontUpdateButtonContainer = new ContentView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = dontUpdateButton,
            };

            var popupContent = new StackLayout { Style = popupStack };
            popupContent.Children.Add(updateTitle);
            popupContent.Children.Add(updateText);
            popupContent.Children.Add(phoneLayout);
            popupContent.Children.Add(updateButtonContainer);
            popupContent.Children.Add(dontUpdateButtonContainer);

            updateMyNumberPopup = new ActionBarPopup { IsVisible = false };
            updateMyNumberPopup.SetBinding(ActionBarPopup.IsShowingProperty, "IsUpdateMyNumberPopupVisible");
            updateMyNumberPopup.SetValue(ActionBarPopup.HasCloseButtonProperty, false);
            updateMyNumberPopup.SetValue(ContentView.ContentProperty, popupContent);

            var root = new AbsoluteLayout { Padding = new Thickness(0) };
            root.Children.Add(mainStack);
            root.Children.Add(gradient);
            root.Children.Add(updateMyNumberPopup);
            root.Children.Add(new ActivityIndicatorOverlay());

            Content = root;
        }

        static Setter CreateSetter(BindableProperty property, object value)
        {
            return new Setter { Property = property, Value = value };
        }

        /// <summary>
        /// Any platform other than iOS or Android gets default(T), such as null for a font family
        /// or false for the gradient's IsVisible.
        /// </summary>
        static T ByPlatform<T>(T iOS, T android)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                default:
                    return default(T);
            }
        }

        static string Translate(string key)
        {
            // Runs the translation markup extension directly with a null service provider, outside
            // any XAML.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        static string Translate(string key, bool allCaps)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key, AllCaps = allCaps }).ProvideValue(null);
        }
    }
}

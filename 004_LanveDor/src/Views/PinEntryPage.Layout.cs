/*
 * Builds the PIN page's view tree in code. Shared label and button styles go into the page
 * resources. A shield animation, the initial, confirmation and entry layouts, a back button and a
 * numeric keyboard are then stacked in one clipped AbsoluteLayout. Buttons, dots and the forgot
 * key bind to view-model commands and properties by name, and the view model is autowired. Static
 * helpers build dots and keys, resolve translated text and pick per-platform sizes.
 */
using System.Linq;
using LanveDor.Common;
using LanveDor.Controls.Effects;
using Lottie.Forms;
using Prism.Mvvm;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Views
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class PinEntryPage : BasePage
    {
        /// <summary>
        /// Children added later draw above earlier ones, so the keyboard added last sits on top.
        /// </summary>
        private void InitializeComponent()
        {
            var primaryTitle = new Style( typeof( Label ) );
            primaryTitle.Setters.Add( new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center } );
            primaryTitle.Setters.Add( new Setter { Property = Label.TextColorProperty, Value = Colors.Black } );
            primaryTitle.Setters.Add( new Setter { Property = Label.FontFamilyProperty, Value = Fonts.SemiBold } );
            primaryTitle.Setters.Add( new Setter { Property = Label.FontSizeProperty, Value = 19.5 } );

            var secondaryTitle = new Style( typeof( Label ) ) { BasedOn = primaryTitle };
            secondaryTitle.Setters.Add( new Setter { Property = Label.TextColorProperty, Value = Colors.WarmGreyDark } );
            secondaryTitle.Setters.Add( new Setter { Property = Label.FontFamilyProperty, Value = Fonts.Regular } );
            secondaryTitle.Setters.Add( new Setter { Property = Label.FontSizeProperty, Value = 15.5 } );

            var buttonStyle = new Style( typeof( StateButton ) );
            buttonStyle.Setters.Add( new Setter { Property = VisualElement.HeightRequestProperty, Value = PlatformValue( 48, 36 ) } );
            buttonStyle.Setters.Add( new Setter { Property = Button.FontSizeProperty, Value = PlatformValue( 20, 14 ) } );

            var buttonWrapper = new Style( typeof( ContentView ) );
            buttonWrapper.Setters.Add( new Setter { Property = VisualElement.WidthRequestProperty, Value = PlatformValue( 184, 138 ) } );

            SetValue( ViewModelLocator.AutowireViewModelProperty, ( bool? )true );
            BackgroundColor = Colors.WhiteShaded;
            Resources = new ResourceDictionary
            {
                { "primaryTitle", primaryTitle },
                { "secondaryTitle", secondaryTitle },
                { "button", buttonStyle },
                { "buttonWrapper", buttonWrapper }
            };

            // Root container of all page states
            parentLayout = new AbsoluteLayout { IsClippedToBounds = true };
            AbsoluteLayout.SetLayoutFlags( parentLayout, AbsoluteLayoutFlags.SizeProportional );
            AbsoluteLayout.SetLayoutBounds( parentLayout, new Rectangle( 0, 0, 1, 1 ) );

            shieldAnimation = new AnimationView
            {
                Opacity = 0,
                WidthRequest = 152,
                HeightRequest = 152
            };
            shieldAnimation.SetValue( AnimationView.AnimationProperty, "shield_animation.json" );
            AbsoluteLayout.SetLayoutFlags( shieldAnimation, AbsoluteLayoutFlags.None );
            AbsoluteLayout.SetLayoutBounds( shieldAnimation, new Rectangle( 0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) );
            shieldAnimation.SetValue( LottieEffect.EnableMergePathsForKitKatAndAboveProperty, false );
            AutomationProperties.SetIsInAccessibleTree( shieldAnimation, false );
            shieldAnimation.Effects.Add( new LottieEffect() );
            parentLayout.Children.Add( shieldAnimation );

            // Initial information state
            initialLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Spacing = 0
            };
            AbsoluteLayout.SetLayoutFlags( initialLayout, AbsoluteLayoutFlags.All );
            AbsoluteLayout.SetLayoutBounds( initialLayout, new Rectangle( 0, 0, 1, 1 ) );

            initialShieldPlaceholder = new BoxView
            {
                HeightRequest = 152,
                WidthRequest = 152,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness( 0, 0, 0, 48 )
            };
            initialLayout.Children.Add( initialShieldPlaceholder );

            initialComponents = new StackLayout { Spacing = 0 };

            var initialTitle = new Label
            {
                Text = Translate( "PinInfoInitialTitle" ),
                FontFamily = Fonts.SemiBold,
                FontSize = 20,
                TextColor = Colors.Black,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness( 0, 0, 0, 10 ),
                WidthRequest = PlatformValue( 220, 195 )
            };
            initialComponents.Children.Add( initialTitle );

            var initialText = new CustomLabel
            {
                Text = Translate( "PinInfoInitialText" ),
                FontFamily = Fonts.Regular,
                FontSize = 15.5,
                TextColor = Colors.WarmGrey,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness( 0, 0, 0, 48 ),
                WidthRequest = 304
            };
            initialText.SetValue( CustomLabel.LineSpacingProperty, 0.5 );
            initialComponents.Children.Add( initialText );

            var createPinButton = new StateButton
            {
                Style = buttonStyle,
                Text = TranslateButtonText( "CreatePin" ),
                Margin = new Thickness( 0, 0, 0, 12 )
            };
            createPinButton.SetValue( StateButton.NormalTextColorProperty, Color.White );
            createPinButton.SetValue( StateButton.NormalBackgroundColorProperty, Colors.PrimaryBrand );
            createPinButton.SetBinding( Button.CommandProperty, "CreatePinButtonCommand" );
            initialComponents.Children.Add( new ContentView
            {
                Style = buttonWrapper,
                HorizontalOptions = LayoutOptions.Center,
                Content = createPinButton
            } );

            var skipButton = new StateButton
            {
                Style = buttonStyle,
                Text = TranslateButtonText( "Skip" ),
                HeightRequest = 48
            };
            skipButton.SetValue( StateButton.NormalTextColorProperty, Colors.PrimaryBrand );
            skipButton.SetValue( StateButton.NormalBackgroundColorProperty, Color.Transparent );
            skipButton.SetBinding( Button.CommandProperty, "SkipButtonCommand" );
            initialComponents.Children.Add( new ContentView
            {
                Style = buttonWrapper,
                HorizontalOptions = LayoutOptions.Center,
                Content = skipButton
            } );

            initialLayout.Children.Add( initialComponents );
            parentLayout.Children.Add( initialLayout );

            // Confirmation state
            confirmationLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Spacing = 0,
                Padding = new Thickness( 25 )
            };
            AbsoluteLayout.SetLayoutFlags( confirmationLayout, AbsoluteLayoutFlags.SizeProportional );
            AbsoluteLayout.SetLayoutBounds( confirmationLayout, new Rectangle( 0, 0, 1, 1 ) );

            shieldPlaceholderBig = new BoxView
            {
                HeightRequest = 152,
                WidthRequest = 152,
                HorizontalOptions = LayoutOptions.Center
            };
            confirmationLayout.Children.Add( shieldPlaceholderBig );

            var confirmationTexts = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness( 0, 48, 0, 48 )
            };
            confirmationTexts.Children.Add( new Label
            {
                Text = Translate( "PinCreatedTitle" ),
                FontFamily = Fonts.SemiBold,
                FontSize = 19.5,
                TextColor = Colors.Black,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness( 0, 0, 0, 8 ),
                WidthRequest = PlatformValue( 250, 220 )
            } );
            confirmationTexts.Children.Add( new Label
            {
                Text = Translate( "PinCreatedText" ),
                FontFamily = Fonts.Regular,
                FontSize = 15,
                TextColor = Colors.WarmGrey,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = PlatformValue( 320, 315 )
            } );
            confirmationLayout.Children.Add( confirmationTexts );

            var okButton = new StateButton
            {
                Text = TranslateButtonText( "Ok" ),
                Style = buttonStyle
            };
            okButton.SetValue( StateButton.NormalTextColorProperty, Color.White );
            okButton.SetValue( StateButton.NormalBackgroundColorProperty, Colors.PrimaryBrand );
            okButton.SetBinding( Button.CommandProperty, "OkButtonCommand" );
            confirmationLayout.Children.Add( new ContentView
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = buttonWrapper,
                Content = okButton
            } );
            parentLayout.Children.Add( confirmationLayout );

            // PIN entry state
            entryLayout = new StackLayout { Spacing = 0 };
            AbsoluteLayout.SetLayoutFlags( entryLayout, AbsoluteLayoutFlags.SizeProportional );
            AbsoluteLayout.SetLayoutBounds( entryLayout, new Rectangle( 0, 0, 1, 0.472 ) );

            shieldPlaceholder = new BoxView
            {
                HeightRequest = 64,
                WidthRequest = 64,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness( 0, 40, 0, 0 )
            };
            entryLayout.Children.Add( shieldPlaceholder );

            var titlesLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness( 10, 0, 10, 0 )
            };

            var presentingLayout = new StackLayout();
            AbsoluteLayout.SetLayoutFlags( presentingLayout, AbsoluteLayoutFlags.PositionProportional );
            AbsoluteLayout.SetLayoutBounds( presentingLayout, new Rectangle( 0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) );
            presentingTitle = new Label { Style = primaryTitle };
            presentingLayout.Children.Add( presentingTitle );
            presentingText = new Label { Style = secondaryTitle };
            presentingLayout.Children.Add( presentingText );
            titlesLayout.Children.Add( presentingLayout );

            var transitionLayout = new StackLayout();
            AbsoluteLayout.SetLayoutFlags( transitionLayout, AbsoluteLayoutFlags.PositionProportional );
            AbsoluteLayout.SetLayoutBounds( transitionLayout, new Rectangle( 0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) );
            transitionTitle = new Label { Style = primaryTitle };
            transitionLayout.Children.Add( transitionTitle );
            transitionText = new Label { Style = secondaryTitle };
            transitionLayout.Children.Add( transitionText );
            titlesLayout.Children.Add( transitionLayout );

            entryLayout.Children.Add( titlesLayout );

            var pinDots = new StackLayout
            {
                InputTransparent = true,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness( 0, 0, 0, 40 ),
                Spacing = 30
            };
            for ( int index = 0; index < 4; index++ )
            {
                pinDots.Children.Add( CreatePinDot( index ) );
            }
            entryLayout.Children.Add( pinDots );
            parentLayout.Children.Add( entryLayout );

            backButton = new StateButton
            {
                IsVisible = false,
                Padding = new Thickness( 0 ),
                WidthRequest = 56,
                HeightRequest = PlatformValue( 36, 36 )
            };
            AbsoluteLayout.SetLayoutBounds( backButton, new Rectangle( 10, 28, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) );
            backButton.SetValue( StateButton.NormalImageProperty, ( FileImageSource )"ic_back_arrow" );
            backButton.SetBinding( Button.CommandProperty, "BackButtonCommand" );
            AutomationProperties.SetName( backButton, Translate( "Back" ) );
            parentLayout.Children.Add( backButton );

            // Numeric keyboard
            keyboard = new Grid
            {
                Padding = new Thickness( 20 ),
                BackgroundColor = Colors.PrimaryBrand
            };
            AbsoluteLayout.SetLayoutFlags( keyboard, AbsoluteLayoutFlags.All );
            AbsoluteLayout.SetLayoutBounds( keyboard, new Rectangle( 0, 1, 1, SCREEN_DIVIDER ) );
            keyboard.SetValue( UXCamHiddenEffect.RecordGesturesProperty, false );
            keyboard.RowDefinitions.Add( new RowDefinition() );
            keyboard.RowDefinitions.Add( new RowDefinition() );
            keyboard.RowDefinitions.Add( new RowDefinition() );
            keyboard.RowDefinitions.Add( new RowDefinition() );
            keyboard.ColumnDefinitions.Add( new ColumnDefinition() );
            keyboard.ColumnDefinitions.Add( new ColumnDefinition() );
            keyboard.ColumnDefinitions.Add( new ColumnDefinition() );
            keyboard.Effects.Add( new UXCamHiddenEffect() );

            keyboard.Children.Add( CreateKey( "1" ), 0, 0 );
            keyboard.Children.Add( CreateKey( "2" ), 1, 0 );
            keyboard.Children.Add( CreateKey( "3" ), 2, 0 );
            keyboard.Children.Add( CreateKey( "4" ), 0, 1 );
            keyboard.Children.Add( CreateKey( "5" ), 1, 1 );
            keyboard.Children.Add( CreateKey( "6" ), 2, 1 );
            keyboard.Children.Add( CreateKey( "7" ), 0, 2 );
            keyboard.Children.Add( CreateKey( "8" ), 1, 2 );
            keyboard.Children.Add( CreateKey( "9" ), 2, 2 );

            var forgotPinKey = new KeyboardButton { FontSize = 12 };
            forgotPinKey.SetBinding( VisualElement.IsVisibleProperty, "IsForgotButtonVisible" );
            forgotPinKey.Text = Translate( "ForgotPin" );
            keyboard.Children.Add( forgotPinKey, 0, 3 );

            keyboard.Children.Add( CreateKey( "0" ), 1, 3 );

            var backspaceKey = new KeyboardButton { Source = "ic_backspace" };
            backspaceKey.AutomationPropertiesName = Translate( "Backspace" );
            keyboard.Children.Add( backspaceKey, 2, 3 );

            parentLayout.Children.Add( keyboard );

            Content = new AbsoluteLayout { Children = { parentLayout } };
        }

        private static Button CreatePinDot( int index )
        {
            // For index 2 this gives "PinDotsStates[2]", which binds to that element of the view
            // model's collection.
            string statePath = $"PinDotsStates[{index}]";

            var dot = new Button
            {
                HeightRequest = 18,
                WidthRequest = 18,
                BorderColor = Colors.PrimaryBrand,
                BorderWidth = 3,
                BackgroundColor = Colors.WhiteShaded,
                Margin = new Thickness( 0 )
            };
            // The same state value also makes a filled dot ignore touches.
            dot.SetBinding( VisualElement.InputTransparentProperty, statePath );
            dot.SetBinding( AutomationProperties.NameProperty, "PinDotsStatesLabel" );
            dot.SetValue( Button.BorderRadiusProperty, 9 );

            // A true state fills the dot with the brand color, and a false one restores the page
            // background.
            var filledTrigger = new DataTrigger( typeof( Button ) )
            {
                Binding = new Binding( statePath ),
                Value = "True"
            };
            filledTrigger.Setters.Add( new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.PrimaryBrand } );
            dot.Triggers.Add( filledTrigger );

            var emptyTrigger = new DataTrigger( typeof( Button ) )
            {
                Binding = new Binding( statePath ),
                Value = "False"
            };
            emptyTrigger.Setters.Add( new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.WhiteShaded } );
            dot.Triggers.Add( emptyTrigger );

            return dot;
        }

        private static KeyboardButton CreateKey( string text )
        {
            return new KeyboardButton { Text = text };
        }

        private static string Translate( string key )
        {
            var extension = new TranslateExtension { Text = key };
            // Resolved without a service provider, and the result is cast to string.
            return ( string )( ( IMarkupExtension )extension ).ProvideValue( null );
        }

        private static string TranslateButtonText( string key )
        {
            // Button labels become all caps only on Android.
            var extension = new TranslateExtension { AllCaps = VisualDesign.IsAndroid, Text = key };
            return ( string )( ( IMarkupExtension )extension ).ProvideValue( null );
        }

        private static double PlatformValue( double iOS, double android )
        {
            switch ( Device.RuntimePlatform )
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                // Any platform other than iOS or Android gets 0.
                default:
                    return 0d;
            }
        }
    }
}

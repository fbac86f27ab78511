/*
 * Builds the page's view tree in code, binding a top bar, reasons list, phone-confirm row and
 * hidden update-number popup to the view model.
 */
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.Views;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class LateComingPage : BasePage, INavigationAware
    {
        private void InitializeComponent()
        {
            var popupTitleStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter() {Property = Label.FontFamilyProperty, Value = new OnPlatform<string>
                    {
                        iOS = Fonts.SemiBold,
                        Android = Fonts.Medium
                    }},
                    new Setter(){Property = Label.TextColorProperty, Value = Colors.Black},
                    new Setter(){Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter(){Property = Label.FontSizeProperty, Value = 19d},
                    new Setter(){Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center}
                }
            };

            var popupDisabledTitleStyle = new Style(typeof(Label))
            {
                BasedOn = popupTitleStyle,
                Setters =
                {
                    new Setter(){Property = Label.TextColorProperty, Value = Colors.WarmGreyDark}
                }
            };

            var popupTextStyle = new Style(typeof(CustomLabel))
            {
                Setters =
                {
                    new Setter() {Property = Label.FontFamilyProperty, Value = Fonts.Regular},
                    new Setter() {Property = Label.TextColorProperty, Value = Colors.WarmGreyDark},
                    new Setter()
                    {
                        Property = Label.FontSizeProperty, Value = new OnPlatform<double>
                        {
                            iOS = 15,
                            Android = 14.5,
                        }
                    },
                    new Setter() {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter() {Property = CustomLabel.LineSpacingProperty, Value = 6d}
                }
            };

            var popupButtonStyle = new Style(typeof(StateButton))
            {
                Setters =
                {
                    new Setter()
                    {
                        Property = Button.CornerRadiusProperty, Value = new OnPlatform<int>
                        {
                            iOS = 8,
                            Android = 2
                        }
                    },
                    new Setter()
                    {
                        Property = Button.FontFamilyProperty, Value = new OnPlatform<string>
                        {
                            iOS = Fonts.SemiBold,
                            Android = Fonts.Medium,
                        }
                    },
                    new Setter() {Property = Button.FontSizeProperty, Value = 12d},
                    new Setter() {Property = VisualElement.HeightRequestProperty, Value = 36d}
                }
            };

            var popupStackStyle = new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter() { Property = StackLayout.SpacingProperty, Value = 8d },
                }
            };

            Resources = new ResourceDictionary
            {
                { "popupTitle", popupTitleStyle },
                { "popupDisabledTitle", popupDisabledTitleStyle },
                { "popupText", popupTextStyle },
                { "popupButton", popupButtonStyle },
                { "popupStack", popupStackStyle }
            };

            this.SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            Title = ProvideTranslation(new TranslateExtension { Text = "RunningLate" });
            BackgroundColor = new OnPlatform<Color>
            {
                iOS = Colors.PrimaryBrand,
                Android = Colors.GreyPageBackground
            };

            parentLayout = new AbsoluteLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = Colors.White
            };

            var pageStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };
            AbsoluteLayout.SetLayoutBounds(pageStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(pageStack, AbsoluteLayoutFlags.All);

            topBar = new AbsoluteLayout
            {
                WidthRequest = VisualDesign.DeviceWidth,
                BackgroundColor = Colors.BarBackground,
                Padding = new OnPlatform<Thickness> { iOS = new Thickness(0, 22, 0, 0), Android = new Thickness(0) },
                HeightRequest = new OnPlatform<double> { iOS = 44, Android = 56 }
            };

            var closeButton = new StateButton
            {
                Padding = new Thickness(0),
                NormalBackgroundColor = Colors.BarBackground,
                DisabledBackgroundColor = Colors.BarBackground,
                NormalImage = "close_down_carrot",
                WidthRequest = 56,
                HeightRequest = new OnPlatform<double>
                {
                    iOS = 44,
                    Android = 56
                },
            };
            closeButton.SetBinding(Button.CommandProperty, "CloseButtonCommand");
            AutomationProperties.SetIsInAccessibleTree(closeButton, true);
            AutomationProperties.SetName(closeButton, ProvideTranslation(new TranslateExtension { Text = "Close" }));
            topBar.Children.Add(closeButton);

            var titleLabel = new CustomLabel
            {
                Text = ProvideTranslation(new TranslateExtension { Text = "RunningLate" }),
                TextColor = Colors.White,
                VerticalTextAlignment = TextAlignment.Center,
                IsHeader = true,
                FontSize = new OnPlatform<double>
                {
                    iOS = 17,
                    Android = 20
                },
                HorizontalTextAlignment = new OnPlatform<TextAlignment>{ iOS = TextAlignment.Center, Android = TextAlignment.Start},
                Margin = new OnPlatform<Thickness>
                {
                    iOS = new Thickness(96, 0, 96, 0),
                    Android = new Thickness(72, 0, 0, 0),
                }
            };
            AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.SizeProportional);
            AutomationProperties.SetIsInAccessibleTree(titleLabel, true);
            topBar.Children.Add(titleLabel);

            var submitButton = new Button
            {
                BackgroundColor = Color.Transparent,
                TextColor = Colors.White,
                Text = ProvideTranslation(new TranslateExtension { AllCaps = VisualDesign.IsAndroid, Text = "Submit" }),
                VerticalOptions = LayoutOptions.Center,
                Margin = new OnPlatform<Thickness>
                {
                    iOS = new Thickness(16, 0),
                    Android = new Thickness(0, 0, 6, 0),
                },
                FontFamily = new OnPlatform<string>
                {
                    iOS = Fonts.Regular,
                    Android = Fonts.Medium
                },
                FontSize = new OnPlatform<double>
                {
                    iOS = 17,
                    Android = 14
                }
            };
            AbsoluteLayout.SetLayoutBounds(submitButton, new Rectangle(1, 0, -1, 1));
            AbsoluteLayout.SetLayoutFlags(submitButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.HeightProportional);
            submitButton.SetBinding(Button.CommandProperty, "SubmitButtonCommand");
            topBar.Children.Add(submitButton);

            pageStack.Children.Add(topBar);

            var introLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 16,
                TextColor = new OnPlatform<Color>
                {
                    iOS = Colors.Black,
                    Android = Colors.Black87
                },
                Margin = new OnPlatform<Thickness>
                {
                    iOS = new Thickness(17, 17, 17, 24),
                    Android = new Thickness(24, 24, 24, 24)
                }
            };
            introLabel.SetBinding(Label.TextProperty, "LateComingIntro");
            AutomationProperties.SetIsInAccessibleTree(introLabel, true);
            pageStack.Children.Add(introLabel);

            var topSeparator = new BoxView
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End,
                Color = Colors.Black12,
                HeightRequest = 1
            };
            topSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsiOS");
            pageStack.Children.Add(topSeparator);

            reasonsList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorColor = Color.Transparent,
                HasUnevenRows = true,
                BackgroundColor = new OnPlatform<Color>{ iOS = Colors.White, Android = Colors.GreyPageBackground}
            };
            reasonsList.SetBinding(ListView.ItemsSourceProperty, "Reasons");
            reasonsList.ItemSelected += OnReasonSelected;
            AutomationProperties.SetIsInAccessibleTree(reasonsList, false);
            AutomationProperties.SetName(reasonsList, "");

            var reasonCellTemplate = new ReasonCellTemplate { root = this };
            var reasonTemplate = new DataTemplate(reasonCellTemplate.LoadDataTemplate);
            reasonCellTemplate.parentValues = new object[] { reasonTemplate, reasonsList, pageStack, parentLayout, this };
            reasonsList.ItemTemplate = reasonTemplate;
            pageStack.Children.Add(reasonsList);

            var bottomSeparator = new BoxView
            {
                Style = (Style)Application.Current.Resources["LineSeparator"]
            };
            bottomSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsiOS");
            pageStack.Children.Add(bottomSeparator);

            checkBox = new CheckBox
            {
                Color = Colors.PrimaryBrand
            };
            checkBox.SetBinding(CheckBox.IsCheckedProperty, "IsConfirmPhoneNumberChecked", BindingMode.TwoWay);
            AutomationProperties.SetIsInAccessibleTree(checkBox, true);
            checkBox.SetBinding(AutomationProperties.NameProperty, "CheckboxAccessibilityText");

            var confirmPhoneLabel = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = 16,
                Triggers =
                {
                    new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding("IsChecked", source: checkBox),
                        Value = "true",
                        Setters =
                        {
                            new Setter
                            {
                                Property = Label.FontAttributesProperty,
                                Value = FontAttributes.Italic | FontAttributes.Bold
                            }
                        }
                    }
                }
            };
            confirmPhoneLabel.SetBinding(Label.TextProperty, "ConfirmPhoneNumber");
            AutomationProperties.SetIsInAccessibleTree(confirmPhoneLabel, true);
            var phoneNumberTap = new TapGestureRecognizer();
            phoneNumberTap.SetBinding(TapGestureRecognizer.CommandProperty, "PhoneNumberLabelTappedCommand");
            confirmPhoneLabel.GestureRecognizers.Add(phoneNumberTap);

            var showUpdateNumberButton = new StateButton
            {
                Padding = new Thickness(0),
                NormalBackgroundColor = Color.Transparent,
                NormalTextColor = Colors.PrimaryBrand,
                Text = ProvideTranslation(new TranslateExtension { AllCaps = VisualDesign.IsAndroid, Text = "UpdateNumberQue" }),
                FontFamily = Fonts.Medium,
                HorizontalContentAlignment = TextAlignment.Center,
                HeightRequest = 20,
                Margin = new Thickness(0, 10, 0, 0),
                FontSize = new OnPlatform<double>
                {
                    iOS = 12
                }
            };
            showUpdateNumberButton.SetBinding(Button.CommandProperty, "ShowUpdateNumberCommand");
            AutomationProperties.SetIsInAccessibleTree(showUpdateNumberButton, true);
            AutomationProperties.SetName(showUpdateNumberButton, ProvideTranslation(new TranslateExtension { Text = "UpdateNumberQue" }));

            pageStack.Children.Add(new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new OnPlatform<Thickness>
                {
                    iOS = new Thickness(17, 17, 17, 24),
                    Android = new Thickness(24, 24, 24, 24)
                },
                Children =
                {
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        MinimumHeightRequest = 65,
                        Children =
                        {
                            checkBox,
                            confirmPhoneLabel
                        }
                    },
                    showUpdateNumberButton
                }
            });

            parentLayout.Children.Add(pageStack);

            updateMyNumberPopup = new ActionBarPopup
            {
                IsVisible = false
            };
            updateMyNumberPopup.SetBinding(ActionBarPopup.IsShowingProperty, "IsUpdateMyNumberPopupVisible");
            updateMyNumberPopup.HasCloseButton = false;

            var inputBorder = new BoxView
            {
                HeightRequest = 50,
                BackgroundColor = Colors.VeryLightPink,
                Effects = {new RoundCornerEffect()},
                Triggers = {
                    new DataTrigger(typeof(BoxView))
                    {
                        Binding = new Binding("PhoneError"),
                        Value = "True",
                        Setters =
                        {
                            new Setter
                            {
                                Property = VisualElement.BackgroundColorProperty,
                                Value = Colors.Red
                            }
                        }
                    }
                },
            };
            AbsoluteLayout.SetLayoutBounds(inputBorder, new Rectangle(0.5, 0.5, 1, -1));
            AbsoluteLayout.SetLayoutFlags(inputBorder, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            inputBorder.SetValue(VisualEffects.RoundCornerRadiusProperty, (double)new OnPlatform<double>{Android=4, iOS=5});

            var inputBackground = new BoxView
            {
                HeightRequest = 48,
                Margin = new Thickness(1,1,1,1),
                BackgroundColor = new OnPlatform<Color>{iOS = Colors.WhiteFaded},
                Effects = {new RoundCornerEffect()},
                Triggers = {
                    new DataTrigger(typeof(BoxView))
                    {
                        Binding = new Binding("PhoneError"),
                        Value = "True",
                        Setters =
                        {
                            new Setter
                            {
                                Property = VisualElement.BackgroundColorProperty,
                                Value = new OnPlatform<Color>
                                {
                                    Android = Colors.VeryLightPink,
                                    iOS = Colors.WhiteFaded
                                }
                            }
                        }
                    }
                }
            };
            AbsoluteLayout.SetLayoutBounds(inputBackground, new Rectangle(0.5, 0.5, 1, -1));
            AbsoluteLayout.SetLayoutFlags(inputBackground, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            inputBackground.SetValue(VisualEffects.RoundCornerRadiusProperty, (double)new OnPlatform<double>{Android=4, iOS=5});

            phoneEntry = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                ReturnKeyType = ReturnKeyType.Done,
                Keyboard = Keyboard.Telephone,
                VerticalOptions = LayoutOptions.Center,
                Placeholder = ProvideTranslation(new TranslateExtension{ Text="PhonePlaceholder"}),
                PlaceholderColor = Colors.Black38,
                Mask = EntryMasks.PHONE,
                ValidationFunction = ValidationFunctions.PhoneNumber,
                BorderWidth = 0,
                Triggers = {
                    new DataTrigger(typeof(CustomEntry))
                    {
                        Binding = new Binding("PhoneError"),
                        Value = "True",
                        Setters =
                        {
                            new Setter
                            {
                                Property = Entry.TextColorProperty,
                                Value = Colors.Red
                            }
                        }
                    }
                }
            };
            AbsoluteLayout.SetLayoutBounds(phoneEntry, new Rectangle(0.5, 0.5, 1, 1));
            AbsoluteLayout.SetLayoutFlags(phoneEntry, AbsoluteLayoutFlags.All);
            phoneEntry.SetBinding(CustomEntry.DoneCommandProperty, "UpdateNumberCommand");
            phoneEntry.SetBinding(CustomEntry.HasErrorProperty, "PhoneError");
            phoneEntry.SetBinding(Entry.TextProperty, "NewCellPhoneNumber");
            phoneEntry.SetValue(CustomEntry.MaxLengthProperty, 255);

            var phoneErrorIcon = new Image
            {
                Source = "alert",
                Margin = new Thickness(0,0,15,0)
            };
            phoneErrorIcon.SetBinding(VisualElement.IsVisibleProperty, "PhoneError");
            AbsoluteLayout.SetLayoutBounds(phoneErrorIcon, new Rectangle(1, 0.5, -1, -1));
            AbsoluteLayout.SetLayoutFlags(phoneErrorIcon, AbsoluteLayoutFlags.PositionProportional);

            updateMyNumberButton = new StateButton
            {
                Style = popupButtonStyle,
                Margin = new Thickness(0, 10, 0, 0),
                Text = ProvideTranslation(new TranslateExtension { Text = "UpdateNumber" }),
                NormalTextColor = Color.White,
                NormalBackgroundColor = Colors.PrimaryBrand
            };
            updateMyNumberButton.SetBinding(Button.CommandProperty, "UpdateNumberCommand");

            var dontUpdateButton = new StateButton
            {
                Style = popupButtonStyle,
                Text = ProvideTranslation(new TranslateExtension { Text = "DontUpdate" }),
                NormalTextColor = Colors.PrimaryBrand,
                NormalBackgroundColor = Color.Transparent
            };
            dontUpdateButton.SetBinding(Button.CommandProperty, "DontUpdateCommand");

            updateMyNumberPopup.Content = new StackLayout
            {
                Style = popupStackStyle,
                Children =
                {
                    new Label
                    {
                        Style = popupTitleStyle,
                        Text = ProvideTranslation(new TranslateExtension{ Text = "UpdateMyNumberTitle"})
                    },
                    new CustomLabel
                    {
                        Style = popupTextStyle,
                        Text = ProvideTranslation(new TranslateExtension{ Text = "UpdateMyNumberText"})
                    },
                    new AbsoluteLayout
                    {
                        Margin = new Thickness(0, 10, 0, 0),
                        Children =
                        {
                            inputBorder,
                            inputBackground,
                            phoneEntry,
                            phoneErrorIcon
                        }
                    },
                    new ContentView
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Content = updateMyNumberButton
                    },
                    new ContentView
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Content = dontUpdateButton
                    }
                }
            };

            parentLayout.Children.Add(updateMyNumberPopup);
            parentLayout.Children.Add(new ActivityIndicatorOverlay());

            Content = parentLayout;
        }

        private static string ProvideTranslation(TranslateExtension extension)
        {
            // Passes a null service provider to the markup extension and casts its result to
            // string.
            return (string)((Xamarin.Forms.Xaml.IMarkupExtension)extension).ProvideValue(null);
        }
    }
}

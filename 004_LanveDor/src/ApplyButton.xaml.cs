/*
 * Shows a bar that swaps between an apply view and an applied view, driven by the bindable
 * HasApplied property. When HasApplied changes, its callback calls UpdateButtons: true fades apply
 * out over 150 ms and hands FadeInAppliedButton to SafeFadeTo to bring applied in, while false
 * shows apply at once. A click runs the bound Command, if any.
 */
using System;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AnimationExtensions = LanveDor.Extensions.AnimationExtensions;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplyButton : StackLayout
    {
        /// <summary>
        /// Defaults to false, and OnHasAppliedChanged runs only when the value actually changes.
        /// </summary>
        public static readonly BindableProperty HasAppliedProperty =
            BindableProperty.Create(nameof(HasApplied), typeof(bool), typeof(ApplyButton), false, BindingMode.OneWay, null, OnHasAppliedChanged);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ApplyButton));

        public bool HasApplied
        {
            get => (bool) GetValue(HasAppliedProperty);
            set => SetValue(HasAppliedProperty, value);
        }
        
        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        static void OnHasAppliedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var buttonApply = (ApplyButton)bindable;
            buttonApply.UpdateButtons();
        }
        
        public ApplyButton()
        {
            InitializeComponent();
            // Keeps the existing padding and adds the safe area to the bottom, so a bottom of 10
            // with a safe area of 34 becomes 44.
            Padding = new Thickness(
                Padding.Left,
                Padding.Top,
                Padding.Right,
                Padding.Bottom + VisualDesign.BottomSafeAreaHeight);
        }

        void UpdateButtons()
        {
            if (HasApplied)
            {
                ShowAppliedAnimated();
            }
            else
            {
                applied.IsVisible = false;
                // Resets opacity, since an earlier fade-out may have left apply at 0.
                apply.Opacity = 1;
                apply.IsVisible = true;
            }
        }

        void ShowAppliedAnimated()
        {
            apply.SafeFadeTo(0, 150, null, FadeInAppliedButton);
        }

        void FadeInAppliedButton()
        {
            apply.IsVisible = false;
            // Starts at 0 before becoming visible, so applied never flashes at full opacity before
            // its fade.
            applied.Opacity = 0;
            applied.IsVisible = true;
            applied.SafeFadeTo(1, 150);
        }

        void OnButtonClicked(object sender, System.EventArgs e)
        {
            // Passes null as the parameter, and does nothing when no command is bound.
            Command?.Execute(null);
        }
    }
}

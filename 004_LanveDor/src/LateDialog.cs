/*
 * Shows a modal overlay in which the user picks a LatePickerViewModel option and then confirms or
 * cancels. A view model drives it through bindable properties. IsShown toggles visibility in both
 * directions, the two command properties go straight to the cancel and confirm buttons, and Image
 * adds a centred picture. The picker's choice flows into SelectedItem, whose change handler writes
 * it back to the picker and enables confirm only while the choice differs from
 * LatePickerViewModel.Default. Every dismissal hides the overlay and reports a modal-dismiss event
 * with the button label to analytics; the cancel paths first reset the picker to its first option.
 */
using Prism.Commands;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.ViewModels;
using System.Reactive.Disposables;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Common;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LateDialog : AbsoluteLayout
    {
        /// <summary>
        /// Resolved in the constructor from the app container. Every dismiss path checks it for
        /// null and skips tracking when resolution gave none.
        /// </summary>
        private readonly ISegmentAnalytics _segmentAnalytics;
        private readonly IUserProvider _userProvider;

        /// <summary>
        /// Two-way, so the handlers below that set IsShown to false push the hidden state back to
        /// the bound view model.
        /// </summary>
        public static readonly BindableProperty IsShownProperty = BindableProperty.Create(
           propertyName: "IsShown",
           returnType: typeof(bool),
           declaringType: typeof(LateDialog),
           defaultValue: false,
           defaultBindingMode: BindingMode.TwoWay,
           validateValue: null,
           propertyChanged: OnIsShownChanged);

        public static readonly BindableProperty NegativeButtonCommandProperty = BindableProperty.Create(
          propertyName: "NegativeButtonCommand",
          returnType: typeof(DelegateCommand),
          declaringType: typeof(LateDialog),
          defaultValue: null,
          defaultBindingMode: BindingMode.OneWay,
          validateValue: null,
          propertyChanged: OnNegativeButtonCommandChanged);

        public static readonly BindableProperty PositiveButtonCommandProperty = BindableProperty.Create(
          propertyName: "PositiveButtonCommand",
          returnType: typeof(DelegateCommand),
          declaringType: typeof(LateDialog),
          defaultValue: null,
          defaultBindingMode: BindingMode.OneWay,
          validateValue: null,
          propertyChanged: OnPositiveButtonCommandChanged);

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
           propertyName: nameof(Image),
           returnType: typeof(FileImageSource),
           declaringType: typeof(LateDialog),
           defaultValue: null,
           defaultBindingMode: BindingMode.OneWay,
           validateValue: null,
           propertyChanged: OnImageChanged);

        /// <summary>
        /// Two-way, so the user's picker choice reaches the view model, and a value set by the view
        /// model selects that row in the picker.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            propertyName: "SelectedItem",
            returnType: typeof(LatePickerViewModel),
            declaringType: typeof(LateDialog),
            defaultValue: default(LatePickerViewModel),
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: OnSelectedItemChanged);

        public LateDialog()
        {
            InitializeComponent();
            // Hidden from the start, whatever IsShown holds, until IsShown is set.
            IsVisible = false;

            // Only on Android does a tap on the layout itself count as dismissal, and it is
            // handled like Cancel.
            if (VisualDesign.IsAndroid)
            {
                GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(OnTapOutsideClick)
                });
            }

            negativeButton.Clicked += CancelButtonClicked;
            positiveButton.Clicked += DefaultButtonClicked;

            // The generated list needs at least one option, because both cancel paths read
            // ItemsSource[0].
            picker.ItemsSource = LatePickerViewModel.GeneratePickerOptions(90).ToList();
            picker.SelectedIndexChanged += SelectedIndexChanged;

            _segmentAnalytics = App.CurrentApp.Resolve<ISegmentAnalytics>(null);
            _userProvider = App.CurrentApp.Resolve<IUserProvider>(null);
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            // A row that is not a LatePickerViewModel becomes null here.
            SelectedItem = picker.SelectedItem as LatePickerViewModel;
        }

        #region public parameters

        public bool IsShown
        {
            get => (bool)GetValue(IsShownProperty);
            set
            {
                // Sets IsVisible directly for callers of this setter; bindings reach only
                // SetValue, so OnIsShownChanged does the same for them.
                IsVisible = value;
                SetValue(IsShownProperty, value);
            }
        }

        public LatePickerViewModel SelectedItem
        {
            get => (LatePickerViewModel)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public DelegateCommand NegativeButtonCommand
        {
            get => (DelegateCommand)GetValue(NegativeButtonCommandProperty);
            set => SetValue(NegativeButtonCommandProperty, value);
        }

        public DelegateCommand PositiveButtonCommand
        {
            get => (DelegateCommand)GetValue(PositiveButtonCommandProperty);
            set => SetValue(PositiveButtonCommandProperty, value);
        }

        public FileImageSource Image
        {
            get => (FileImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        #endregion

        #region OnProperty handler

        private static void OnIsShownChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = ((LateDialog)bindable);
            self.IsVisible = (bool)newValue;
        }

        private static void OnNegativeButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = ((LateDialog)bindable);
            self.negativeButton.Command = (DelegateCommand)newValue;
        }

        private static void OnPositiveButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = ((LateDialog)bindable);
            self.positiveButton.Command = (DelegateCommand)newValue;
        }

        private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = (LateDialog)bindable;

            // A null or non-file image leaves any earlier image and the centred title as they
            // were.
            if (newValue is FileImageSource)
            {
                self.titleLabel.HorizontalTextAlignment = TextAlignment.Center;
                self.titleLabel.HorizontalOptions = LayoutOptions.Center;
                self.image.Source = (FileImageSource)newValue;
                self.image.IsVisible = true;
            }
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = (LateDialog)bindable;
            self.picker.SelectedItem = (LatePickerViewModel)newValue;
            // Writing back the value just received raises no further change, so the round trip
            // picker, SelectedIndexChanged, SelectedItem, here ends after one pass.
            self.SelectedItem = (LatePickerViewModel)newValue;
            // For example, if the picker shows Default, confirm stays disabled until the user
            // picks any other option.
            self.positiveButton.IsEnabled = !(self.SelectedItem == LatePickerViewModel.Default);
        }

        #endregion

        #region AbsoluteLayout event handler

        private void OnTapOutsideClick(object sender)
        {
            // Resetting the picker fires SelectedIndexChanged, so SelectedItem and the confirm
            // button's enabled state follow the first option.
            picker.SelectedItem = picker.ItemsSource[0];

            IsShown = false;

            // A backdrop tap involves no button click, so the negative command is run here by
            // hand, with the dialog as its parameter and only when it can execute.
            if (negativeButton.Command?.CanExecute(this) ?? false)
            {
                negativeButton.Command?.Execute(this);
            }

            if (_segmentAnalytics != null)
            {
                // A missing provider or user gives a null to Convert.ToString instead of throwing.
                var oaeUserID = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics.TrackModalDismiss(oaeUserID, "Job Details", ModalTitle.ReportRunningLate, ResourceHelper.GetEnglishString("Cancel"));
            }
        }

        private void DefaultButtonClicked(object sender, EventArgs args)
        {
            // The picker is not reset, so the chosen option stays in SelectedItem for the positive
            // command, which the button runs through the Command set in
            // OnPositiveButtonCommandChanged.
            IsShown = false;
            if (_segmentAnalytics != null)
            {
                var oaeUserID = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics.TrackModalDismiss(oaeUserID, "Job Details", ModalTitle.ReportRunningLate, ResourceHelper.GetEnglishString("Submit"));
            }
        }

        private void CancelButtonClicked(object sender, EventArgs args)
        {
            // The negative command is not called here; the button runs it itself through the
            // Command set in OnNegativeButtonCommandChanged.
            picker.SelectedItem = picker.ItemsSource[0];

            IsShown = false;

            if (_segmentAnalytics != null)
            {
                var oaeUserID = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics.TrackModalDismiss(oaeUserID, "Job Details", ModalTitle.ReportRunningLate, ResourceHelper.GetEnglishString("Cancel"));
            }
        }

        #endregion

        ~LateDialog()
        {
            // Detaches the three handlers the constructor attached.
            negativeButton.Clicked -= CancelButtonClicked;
            positiveButton.Clicked -= DefaultButtonClicked;
            picker.SelectedIndexChanged -= SelectedIndexChanged;
        }
    }
}

/*
 * Shows a Xamarin.Forms frame with either a get-started prompt or, once terms are accepted, a
 * share-code section, and passes its bindable values down to child elements. Each bindable
 * property has a static changed callback that casts the sender to this view and writes the new
 * value onto children named in the XAML. Page acts as the command parameter for sharing and
 * copying, so it is copied onto shareCodeView whenever Page or either of those commands changes.
 * UseModalLayout is not bindable and is read only when the binding context changes.
 */
using System.Windows.Input;
using LanveDor.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReferralCodeView : MaterialFrame
    {
        /// <summary>
        /// Defaults to false and binds two-way. Its callback decides which half of the view is
        /// visible.
        /// </summary>
        public static readonly BindableProperty AcceptedTermsProperty =
            BindableProperty.Create(nameof(AcceptedTerms), typeof(bool), typeof(ReferralCodeView),
                propertyChanged: OnAcceptedTermsChanged,
                defaultValue: false,
                defaultBindingMode: BindingMode.TwoWay
            );

        /// <summary>
        /// The four command properties follow one pattern: a null new value fails the ICommand type
        /// test in the callback, so the child keeps whatever command it had before.
        /// </summary>
        public static readonly BindableProperty GetStartedCommandProperty =
            BindableProperty.Create(nameof(GetStartedCommand), typeof(ICommand), typeof(ReferralCodeView),
                propertyChanged: OnGetStartedCommandChanged,
                defaultValue: default,
                defaultBindingMode: BindingMode.TwoWay
            );
        public static readonly BindableProperty ShareCommandProperty =
            BindableProperty.Create(nameof(ShareCommand), typeof(ICommand), typeof(ReferralCodeView),
                propertyChanged: OnShareCommandChanged,
                defaultValue: default,
                defaultBindingMode: BindingMode.TwoWay
            );
        public static readonly BindableProperty CopyCodeCommandProperty =
            BindableProperty.Create(nameof(CopyCodeCommand), typeof(ICommand), typeof(ReferralCodeView),
                propertyChanged: OnCopyCodeCommandChanged,
                defaultValue: default,
                defaultBindingMode: BindingMode.TwoWay
            );

        public static readonly BindableProperty ShowQRCodeCommandProperty =
            BindableProperty.Create(nameof(ShowQRCodeCommand), typeof(ICommand), typeof(ReferralCodeView),
                propertyChanged: OnShowQRCodeCommandChanged,
                defaultValue: default,
                defaultBindingMode: BindingMode.TwoWay
            );

        /// <summary>
        /// Only forwarded to shareCodeView. This view does not display it directly.
        /// </summary>
        public static readonly BindableProperty CodeProperty =
            BindableProperty.Create(nameof(Code), typeof(string), typeof(ReferralCodeView),
                propertyChanged: OnCodeChanged,
                defaultValue: default,
                defaultBindingMode: BindingMode.TwoWay
            );
        /// <summary>
        /// Besides being forwarded, this string is the parameter passed to the share and copy
        /// commands.
        /// </summary>
        public static readonly BindableProperty PageProperty =
            BindableProperty.Create(nameof(Page), typeof(string), typeof(ReferralCodeView),
                propertyChanged: OnPageChanged,
                defaultValue: default,
                defaultBindingMode: BindingMode.TwoWay
            );

        public ReferralCodeView()
        {
            // Creates the named children that every changed callback writes to. A callback that
            // ran before this call would find those fields null.
            InitializeComponent();
        }

        /// <summary>
        /// A plain CLR property, so a binding cannot drive it. It is checked only in
        /// OnBindingContextChanged, so it must be set before the binding context arrives for the
        /// modal layout to apply.
        /// </summary>
        public bool UseModalLayout { get; set; }

        public bool AcceptedTerms
        {
            get => (bool)GetValue(AcceptedTermsProperty);
            set => SetValue(AcceptedTermsProperty, value);
        }

        public ICommand GetStartedCommand
        {
            get => (ICommand)GetValue(GetStartedCommandProperty);
            set => SetValue(GetStartedCommandProperty, value);
        }
        public ICommand ShareCommand
        {
            get => (ICommand)GetValue(ShareCommandProperty);
            set => SetValue(ShareCommandProperty, value);
        }
        public ICommand CopyCodeCommand
        {
            get => (ICommand)GetValue(CopyCodeCommandProperty);
            set => SetValue(CopyCodeCommandProperty, value);
        }
        public ICommand ShowQRCodeCommand
        {
            get => (ICommand)GetValue(ShowQRCodeCommandProperty);
            set => SetValue(ShowQRCodeCommandProperty, value);
        }

        public string Code
        {
            get => (string)GetValue(CodeProperty);
            set => SetValue(CodeProperty, value);
        }

        public string Page
        {
            get => (string)GetValue(PageProperty);
            set => SetValue(PageProperty, value);
        }

        private static void OnAcceptedTermsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;
            // Example: true shows acceptedTitle and shareCodeView and hides getStartedTitle and
            // getStartedButton. False does the reverse. Values that are not bool change nothing.
            if (newValue is bool accepted)
            {
                view.acceptedTitle.IsVisible = accepted;
                view.shareCodeView.IsVisible = accepted;
                view.getStartedTitle.IsVisible = !accepted;
                view.getStartedButton.IsVisible = !accepted;
            }
        }
        private static void OnGetStartedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;
            if (newValue is ICommand command)
            {
                view.getStartedButton.Command = command;
            }
        }
        private static void OnCodeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;
            // The null-conditional call passes null through when Code is cleared, instead of
            // throwing.
            view.shareCodeView.Code = newValue?.ToString();
        }
        private static void OnPageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;

            // The new value is already a string here, so ToString yields the same text, or null
            // when Page is cleared.
            var page = newValue?.ToString();
            view.Page = page;
            view.shareCodeView.Page = page;

            // This refreshes both parameters whenever Page changes, so commands bound earlier send
            // the current page.
            view.shareCodeView.ShareCommandParameter = view.Page;
            view.shareCodeView.CopyCodeCommandParameter = view.Page;
        }

        private static void OnShowQRCodeCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;
            if (newValue is ICommand command)
            {
                view.shareCodeView.ShowQRCodeCommand = command;
            }
        }
        private static void OnShareCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;
            if (newValue is ICommand command)
            {
                view.shareCodeView.ShareCommand = command;
                // This sets the parameter again when the command arrives, so the result does not
                // depend on whether Page or ShareCommand is bound first.
                view.shareCodeView.ShareCommandParameter = view.Page;
            }
        }
        private static void OnCopyCodeCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReferralCodeView)bindable;
            if (newValue is ICommand command)
            {
                view.shareCodeView.CopyCodeCommand = command;
                // Same ordering rule as ShareCommand: the copy command always gets the current
                // Page as its parameter.
                view.shareCodeView.CopyCodeCommandParameter = view.Page;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The modal layout removes effects, elevation, padding and row spacing, and hides both
            // titles. A later AcceptedTerms change runs its callback, which can make one of the
            // titles visible again.
            if (UseModalLayout)
            {
                Effects.Clear();
                Elevation = 0;
                grid.Padding = 0;
                grid.RowSpacing = 0;
                acceptedTitle.IsVisible = false;
                getStartedTitle.IsVisible = false;
            }

        }
    }
}

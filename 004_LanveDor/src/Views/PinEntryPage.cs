/*
 * Drives an animated PIN screen whose layout follows the bound ScreenState. The constructor binds
 * ScreenState and both texts to the binding context and listens for size changes. The placeholder
 * handlers record three absolute shield targets, and once all three are non-zero, a parent resize
 * calls PrepareState, which marks the page initialized and runs the first transition. After that,
 * each ScreenState change records the old value in OnPropertyChanging and runs ExecuteTransition
 * from OnPropertyChanged. Every move goes through Animate, which takes 250 ms once animated is
 * true and 0 ms before, so the first layout snaps into place.
 */
using LanveDor.Extensions;
using LanveDor.Controls;
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;
using Lottie.Forms;
using System.Threading.Tasks;

namespace LanveDor.Views
{
    public partial class PinEntryPage : BasePage
    {
        /// <summary>
        /// Fraction of page height used to push a view down; with Height 800, SlideDown sets
        /// TranslationY to 422.4.
        /// </summary>
        const double SCREEN_DIVIDER = 0.528;
        const uint TRANSITION_LENGTH = 250; // Milliseconds
        /// <summary>
        /// False until the first-display transition has waited out its delay; while false, every
        /// slide and shield move uses a duration of 0.
        /// </summary>
        bool animated = false;
        /// <summary>
        /// Set by PrepareState; before that ExecuteTransition returns at once and placeholder
        /// bounds keep being re-read, after it they are frozen.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Holds the state before the latest ScreenState change; its enum default is treated as the
        /// first display.
        /// </summary>
        PinScreenState previousScreenState;
        /// <summary>
        /// Shield target rectangles read from the hidden placeholders; they stay Rectangle.Zero
        /// until measured.
        /// </summary>
        Rectangle smallShieldBounds;
        Rectangle bigShieldBounds;
        Rectangle initialShieldBounds;
        /// <summary>
        /// Two label pairs that swap roles after each text transition: the current pair is on
        /// screen, and the offscreen pair receives the next text.
        /// </summary>
        Label offscreenTitle;
        Label offscreenText;
        Label currentTitle;
        Label currentText;

        /// <summary>Current <see cref="PinScreenState"/> for the <see cref="PinEntryPage"/>.</summary>
        public PinScreenState ScreenState
        {
            get { return (PinScreenState)GetValue(ScreenStateProperty); }
            set { SetValue(ScreenStateProperty, value); }
        }

        /// <summary>Displayed title text for the <see cref="PinEntryPage"/>.</summary>
        public string PresentingTitle
        {
            get { return (string)GetValue(PresentingTitleProperty); }
            set { SetValue(PresentingTitleProperty, value); }
        }

        /// <summary>Displayed subtitle text for the <see cref="PinEntryPage"/>.</summary>
        public string PresentingText
        {
            get { return (string)GetValue(PresentingTextProperty); }
            set { SetValue(PresentingTextProperty, value); }
        }

        /// <inheritdoc/>
        public PinEntryPage()
        {
            InitializeComponent();

            // Navigation bar is hidden, back button is "ghosted" instead.
            NavigationPage.SetHasNavigationBar(this, false);

            // Binding to the same-named path means these values come from the BindingContext.
            this.SetBinding(ScreenStateProperty, nameof(ScreenState));
            this.SetBinding(PresentingTitleProperty, nameof(PresentingTitle));
            this.SetBinding(PresentingTextProperty, nameof(PresentingText));

            // All three placeholders share one handler, which re-reads every bounds it can, not
            // just the sender's.
            shieldPlaceholder.SizeChanged += PlaceholderSizeChanged;
            shieldPlaceholderBig.SizeChanged += PlaceholderSizeChanged;
            initialShieldPlaceholder.SizeChanged += PlaceholderSizeChanged;
            parentLayout.SizeChanged += OnParentSizeChanged;

            ApplySafeAreas();
        }

        void ApplySafeAreas()
        {
            // Apply safe areas if available
            parentLayout.ApplySafeArea(Extensions.UiExtensions.Direction.Top, false, true);
            keyboard.ApplySafeArea(Extensions.UiExtensions.Direction.Bottom, false, false);
        }

        void PlaceholderSizeChanged(object sender, EventArgs e) => GetPlaceholderSizes();

        void GetPlaceholderSizes()
        {
            if (!initialized)
            {
                // A width of 0 or less means the placeholder has no layout yet, so its bounds
                // would be meaningless.
                if (initialShieldPlaceholder.Width > 0)
                {
                    initialShieldBounds = initialShieldPlaceholder.AbsoluteBounds();
                }
                if (shieldPlaceholder.Width > 0)
                {
                    smallShieldBounds = shieldPlaceholder.AbsoluteBounds();
                }
                if (shieldPlaceholderBig.Width > 0)
                {
                    bigShieldBounds = shieldPlaceholderBig.AbsoluteBounds();
                }
            }
        }

        void OnParentSizeChanged(object sender, EventArgs e)
        {
            // Resizes are ignored until all three shield targets are known.
            if (initialShieldBounds != Rectangle.Zero && smallShieldBounds != Rectangle.Zero && bigShieldBounds != Rectangle.Zero)
            {
                PrepareState();
            }
        }

        protected override void OnPropertyChanging([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Runs before the new value is stored, so ScreenState still reads the old state here.
            if (propertyName == ScreenStateProperty.PropertyName)
            {
                // Keep track of where we came from
                previousScreenState = ScreenState;
            }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (propertyName == ScreenStateProperty.PropertyName)
            {
                // ExecuteTransition compares ScreenState with previousScreenState, so it relies on
                // OnPropertyChanging having run first.
                ExecuteTransition();
            }
            base.OnPropertyChanged(propertyName);
            
        }

        void PrepareState()
        {
            // Xamarin.Forms views report a Width of -1 before their first layout, and positions
            // computed from that would be wrong.
            if(Width < 0 || shieldAnimation.Width < 0 || initialShieldPlaceholder.Width < 0 || shieldPlaceholderBig.Width < 0 || shieldPlaceholder.Width < 0)
            {
                return;
            }

            if (!initialized)
            {
                initialized = true;
            }

            // Keyboard starts down.
            SlideDown(keyboard);
            ExecuteTransition();
        }

        /// <summary>
        /// Picks moves from the previous and current state pair; pairs not listed only transition
        /// the labels and raise the back button. Because this is async void, exceptions are caught
        /// and logged here instead of escaping.
        /// </summary>
        async void ExecuteTransition()
        {
            try
            {
                if(!initialized)
                {
                    return;
                }

                // First display: animated is still false, so every move below completes at once,
                // and the shield is made visible only after it is placed.
                if (previousScreenState == default(PinScreenState))
                {
                    if (ScreenState == PinScreenState.Initial)
                    {
                        InitialShield(() => { shieldAnimation.Opacity = 1; });
                        SlideIn(initialLayout);
                        SlideRight(entryLayout);
                        SlideRight(confirmationLayout);
                        BringToFront(initialLayout);
                    }
                    else if (ScreenState == PinScreenState.Challenge || ScreenState == PinScreenState.ResetPin)
                    {
                        EntryShield(() => { shieldAnimation.Opacity = 1; });
                        // Progress 1 shows the last frame, so Challenge and ResetPin open with an
                        // already locked shield.
                        LockedShield();
                        SlideIn(keyboard);
                        SlideLeft(initialLayout);
                        SlideRight(confirmationLayout);
                        BringToFront(entryLayout);
                        backButton.IsVisible = true;
                    }
                    // Initialize labels
                    InitializeLabels();

                    // Prevent overlapping animations.
                    await Task.Delay((int)TRANSITION_LENGTH);
                    // Later transitions now take TRANSITION_LENGTH instead of snapping.
                    animated = true;
                }
                else if (previousScreenState == PinScreenState.Initial)
                {
                    if (ScreenState == PinScreenState.CreatePin)
                    {
                        EntryShield();
                        SlideIn(keyboard, 100);
                        BringToFront(entryLayout);
                        SlideLeft(initialComponents);
                        SlideLeft(entryLayout);
                        SlideIn(entryLayout);
                        BringToFront(keyboard);
                        backButton.IsVisible = true;
                    }
                }
                else if (previousScreenState == PinScreenState.ConfirmPin)
                {
                    if (ScreenState == PinScreenState.PinCreated)
                    {
                        FinalShield();
                        SlideDown(keyboard);
                        SlideLeft(entryLayout);
                        SlideIn(confirmationLayout);
                        BringToFront(confirmationLayout);
                        // Plays the shield animation while the shield grows to the large target.
                        LockShield();
                        backButton.IsVisible = false;
                    }
                }
                else if (previousScreenState == PinScreenState.CreatePin && ScreenState == PinScreenState.Initial)
                {
                    InitialShield();
                    SlideIn(initialLayout);
                    SlideIn(initialComponents);
                    SlideRight(entryLayout);
                    BringToFront(initialLayout);
                    SlideDown(keyboard);
                    backButton.IsVisible = false;
                }

                // Don't do animation if fading in
                if (previousScreenState != default(PinScreenState))
                {
                    // Enum order sets the direction: a higher new state slides old text left and
                    // new text in from the right, and a lower one does the reverse.
                    TransitionLabels(ScreenState > previousScreenState);
                }
                // Disable tabbing on back button for Android
                if(!VisualDesign.IsiOS)
                {
                    backButton.TabIndex = -10;
                }

                // Ensure back button is at front above everything
                BringToFront(backButton);
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
        }

        void InitializeLabels()
        {
            // One is sitting onscreen, the other's offscreen - they don't know, though
            presentingText.Text = PresentingText;
            presentingTitle.Text = PresentingTitle;
            currentTitle = presentingTitle;
            currentText = presentingText;
            offscreenTitle = transitionTitle;
            offscreenText = transitionText;
        }

        void TransitionLabels(bool directionForward)
        {
            // Set transition labels with new text, to transition in
            offscreenTitle.Text = PresentingTitle;
            offscreenText.Text = PresentingText;
            if (directionForward)
            {
                // Prepare offscreen labels by placing them to the right
                offscreenTitle.TranslationX = offscreenText.TranslationX = Width;

                // Transition current labels off
                SlideLeft(currentTitle);
                SlideLeft(currentText);
            }
            else
            {
                offscreenTitle.TranslationX = offscreenText.TranslationX = -Width;

                // Transition current labels off
                SlideRight(currentTitle);
                SlideRight(currentText);
            }
            // Slide in transition labels and switch places with presenting labels
            SlideIn(offscreenTitle, 0, () => SwitchReference(ref currentTitle, ref offscreenTitle));
            SlideIn(offscreenText, 0, () => SwitchReference(ref currentText, ref offscreenText));
        }

        /// <summary>
        /// Swaps the two label fields themselves; ref is what lets the fields change rather than
        /// local copies.
        /// </summary>
        void SwitchReference(ref Label a, ref Label b)
        {
            Label c = a;
            a = b;
            b = c;
        }

        void LockedShield()
        {
            shieldAnimation.Progress = 1;
        }

        void LockShield()
        {
            shieldAnimation.PlayAnimation();
        }

        void InitialShield(Action continueWith = null)
        {
            // Moves the shield to the recorded initial bounds with cubic easing, taking 250 ms or
            // 0 depending on animated, then runs continueWith.
            shieldAnimation.AbsoluteLayoutTo(initialShieldBounds, animated ? TRANSITION_LENGTH : 0, Easing.CubicInOut, continueWith);
        }

        void EntryShield(Action continueWith = null)
        {
            shieldAnimation.AbsoluteLayoutTo(smallShieldBounds, animated ? TRANSITION_LENGTH : 0, Easing.CubicInOut, continueWith);
        }

        void FinalShield()
        {
            shieldAnimation.AbsoluteLayoutTo(bigShieldBounds, animated ? TRANSITION_LENGTH : 0, Easing.CubicInOut, null);
        }

        /// <summary>
        /// RaiseChild draws the view above its siblings in parentLayout; ExecuteTransition ends by
        /// raising backButton so it stays on top.
        /// </summary>
        void BringToFront(View view) => parentLayout.RaiseChild(view);

        async Task Animate(View view, double x, double y, Action continueWith = null)
            => await view.SafeTranslateTo(x, y, animated ? TRANSITION_LENGTH : 0, Easing.CubicInOut, continueWith);

        /// <summary>
        /// Moves the view one page width off to the left and keeps its vertical offset.
        /// </summary>
        async void SlideLeft(View view, Action continueWith = null) 
            => await Animate(view, -Width, view.TranslationY, continueWith);

        async void SlideRight(View view, Action continueWith = null) 
            => await Animate(view, Width, view.TranslationY, continueWith);

        /// <summary>
        /// Keeps X and pushes the view down by SCREEN_DIVIDER of the page height.
        /// </summary>
        async void SlideDown(View view) 
            => await Animate(view, view.TranslationX, (Height * SCREEN_DIVIDER));

        async void SlideIn(View view, int delay = 0, Action continueWith = null)
        {
            // Translation 0,0 returns the view to its laid-out position; the animation is started
            // without being awaited.
            Animate(view, 0, 0, continueWith);
            if (delay > 0)
            {
                await Task.Delay(delay);
            }
        }
    }
}

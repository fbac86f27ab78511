/*
 * A bottom sheet: dialogView slides up from below the page while backgroundView fades in, and drag
 * gestures move the sheet down. The first size allocation places it off-screen. OnOverlayAppearing
 * and OnOverlayDisappearing run the show and hide animations together and flip isModalClosed,
 * which makes OnScrolled ignore drags while the sheet is closed. When a drag ends, an upward fling
 * snaps the sheet back open; any other release asks the view model to close the modal.
 */
using LanveDor.Services;
using LanveDor.ViewModels.Modals;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ContentProperty("DialogContent")]
    public partial class BaseBottomModal : MotionPage, IOverlayLifecycleAware
    {
        const uint ANIMATION_MS = 350;

        /// <summary>
        /// Set on the first size pass only, so later resizes do not recompute closeView's height.
        /// </summary>
        bool isPositionInitialized;

        public BaseBottomModal()
        {
            InitializeComponent();
        }

        public View DialogContent
        {
            get => contentView.Content;
            set => contentView.Content = value;
        }

        /// <summary>
        /// Starts true so drags are ignored until the show animation finishes.
        /// </summary>
        bool isModalClosed = true;

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InitializePosition();
        }

        public virtual async Task OnOverlayAppearing()
        {
            dialogView.TranslationY = dialogView.Height;
            await ShowContent();
            isModalClosed = false;
        }

        public virtual Task OnOverlayDisappearing()
        {
            isModalClosed = true;
            return HideContent();
        }

        void InitializePosition()
        {
            if (!isPositionInitialized)
            {
                backgroundView.Opacity = 0;
                dialogView.TranslationY = dialogView.Height;
                // closeView fills the space above the sheet; for example, a page height of 800
                // with a dialog height of 300 gives 500.
                closeView.HeightRequest = Height - dialogView.Height;
                isPositionInitialized = true;
            }
        }

        async Task HideContent()
        {
            await Task.WhenAll(
                dialogView.TranslateTo(0, dialogView.Height, ANIMATION_MS, Easing.CubicOut),
                backgroundView.FadeTo(0, ANIMATION_MS, Easing.CubicOut)
            );
        }

        async Task ShowContent()
        {
            // The sheet rests at offset 1 rather than 0, which matches the lower clamp in
            // OnScrolled.
            await Task.WhenAll(
                dialogView.TranslateTo(0, 1, ANIMATION_MS, Easing.CubicOut),
                backgroundView.FadeTo(1, ANIMATION_MS, Easing.CubicOut)
            );
        }

        void CloseBottomModal()
        {
            if (BindingContext is BaseBottomModalViewModel bottomModal)
                bottomModal.CloseModalCommand.Execute(null);
        }

        public Task ScrollTo(Element element, ScrollToPosition scrollToPosition, bool animated = false)
        {
            return contentView.ScrollToAsync(element, scrollToPosition, animated);
        }

        /// <summary>
        /// This is async void, so exceptions must be caught and logged here or they escape the
        /// caller.
        /// </summary>
        public override async void OnScrolled(Point translation, Point velocity, bool ended = false)
        {
            try
            {
                if(isModalClosed)
                {
                    return;
                }

                // Runs on release: negative velocity means an upward fling.
                if (ended && dialogView.TranslationY > 0)
                {
                    if (velocity.Y < 0)
                        await ShowContent();
                    else
                        CloseBottomModal();

                    return;
                }

                dialogView.TranslationY = translation.Y < 1 ? 1 : translation.Y;
                // Opacity tracks the drag; for example, a height of 400 dragged by 100 gives 0.75,
                // and 0 once the sheet is past its own height.
                backgroundView.Opacity = dialogView.TranslationY > dialogView.Height ? 0 : 1 - (dialogView.TranslationY / dialogView.Height);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}

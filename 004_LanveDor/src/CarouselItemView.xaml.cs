/*
 * Fills a carousel card from either a job or an interview view model each time the Card bindable
 * property changes. OnCardChanged detaches from the previous card, resets shared labels and
 * visibility flags through CleanCard, then dispatches on the runtime type to a filler. The filler
 * sets the texts, the title's layout bounds and column span, accessibility names and the details
 * button command. Each filler also subscribes OnCardPropertyChanged to the new card, so a later
 * change to a job's Applied flag toggles the applied icon without rebinding.
 */
using System;
using System.ComponentModel;
using LanveDor.Extensions;
using LanveDor.Services;
using Prism.Events;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class CarouselItemView
    {
        /// <summary>
        /// Subtracted from the title width when the applied icon is shown, so 278 becomes 254.
        /// </summary>
        private static readonly double APPLIED_ICON_WIDTH = 24;
        /// <summary>
        /// The iOS and Android values in each pair are equal, so the platform branches in the
        /// fillers give identical bounds.
        /// </summary>
        private static readonly double JOB_TITLE_Y_IOS = 43;
        private static readonly double JOB_TITLE_Y_ANDROID = 43;
        private static readonly double JOB_TITLE_HEIGHT_IOS = 48;
        private static readonly double JOB_TITLE_HEIGHT_ANDROID = 48;
        private static readonly double JOB_TITLE_WIDTH_IOS = 278;
        private static readonly double JOB_TITLE_WIDTH_ANDROID = 278;
        private static readonly double DETAILS_BUTTON_WIDTH_HALF = 140;
        private static readonly double DETAILS_BUTTON_WIDTH_SMALL = 110;
        private static readonly double COLUMN_2_WIDTH = 112;
        private static readonly double COLUMN_2_WIDTH_SMALL = 100;

        public CarouselItemView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives 100 on small devices and 112 otherwise. The single-argument GridLength constructor
        /// also produces an absolute length.
        /// </summary>
        public GridLength Column2Width => VisualDesign.IsSmallDeviceWidth
            ? new GridLength(COLUMN_2_WIDTH_SMALL, GridUnitType.Absolute)
            : new GridLength(COLUMN_2_WIDTH);

        /// <summary>
        /// Defaults to null and binds one way. OnCardChanged is the change callback, so all view
        /// updates start there.
        /// </summary>
        public static readonly BindableProperty CardProperty = BindableProperty.Create(
            nameof(Card), typeof(CardViewModel), typeof(CarouselItemView), null, BindingMode.OneWay, null, OnCardChanged);

        public CardViewModel Card
        {
            get => (CardViewModel) GetValue(CardProperty);
            set => SetValue(CardProperty, value);
        }

        private static void OnCardChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var carouselItemView = (CarouselItemView) bindable;

            // Detaching the handler stops a card that is no longer shown from toggling
            // AppliedImage. The cast assumes the old value is a CardViewModel.
            if (oldValue != null)
            {
                (oldValue as CardViewModel).PropertyChanged -= carouselItemView.OnCardPropertyChanged;
            }

            // The reset must run before dispatch because the fillers set only some fields. For
            // example, an interview card never writes HourRate.Text, so without it the previous
            // job's rate would still show. It also restores the location and hour-rate icons that
            // a job filler may have hidden.
            CleanCard(carouselItemView);

            // Any other value, including null, is only cleaned. The title, indicator colour and
            // button command keep whatever the previous card set.
            switch (newValue)
            {
                case JobCardViewModel jobCard:
                    OnJobCardChanged(carouselItemView, oldValue, jobCard);
                    break;

                case InterviewCardViewModel interviewCard:
                    OnInterviewCardChanged(carouselItemView, oldValue, interviewCard);
                    break;
            }
        }

        private static void CleanCard(CarouselItemView carouselItemView)
        {
            carouselItemView.HourRate.Text = string.Empty;
            carouselItemView.Duration.Text = string.Empty;
            carouselItemView.Type.Text = string.Empty;
            carouselItemView.PostedTime.Text = string.Empty;
            AutomationProperties.SetName(carouselItemView.PostedTime, string.Empty);
            carouselItemView.DistanceFromHome.Text = string.Empty;
            carouselItemView.AppliedImage.IsVisible = false;
            carouselItemView.OpeningsLabel.IsVisible = false;
            carouselItemView.CrossBrandLogoCanvas.IsVisible = false;
            carouselItemView.LocationIcon.IsVisible = true;
            carouselItemView.LocationLabel.IsVisible = true;
            carouselItemView.HourRateIcon.IsVisible = true;
        }

        private static void OnInterviewCardChanged(CarouselItemView carouselItemView, object oldValue, InterviewCardViewModel interviewCard)
        {
            interviewCard.PropertyChanged += carouselItemView.OnCardPropertyChanged;
            carouselItemView.Title.Text = interviewCard.Title;
            // The interview title spans both columns because no applied icon is shown beside it.
            Grid.SetColumnSpan(carouselItemView.Title, 2);
            var titleY = VisualDesign.IsiOS ? JOB_TITLE_Y_IOS : JOB_TITLE_Y_ANDROID;
            var titleWidth = VisualDesign.IsiOS ? JOB_TITLE_WIDTH_IOS : JOB_TITLE_WIDTH_ANDROID;
            var titleHeight = VisualDesign.IsiOS ? JOB_TITLE_HEIGHT_IOS : JOB_TITLE_HEIGHT_ANDROID;
            AbsoluteLayout.SetLayoutBounds(carouselItemView.Title, new Rectangle(0, titleY, titleWidth, titleHeight));
            carouselItemView.Title.WidthRequest = titleWidth;
            carouselItemView.Title.HeightRequest = titleHeight;
            carouselItemView.CardTypeIndicatorColor.BackgroundColor = interviewCard.IndicatorColor;
            // Newlines become spaces so the time reads on one line. A null PostedTime stays null.
            carouselItemView.PostedTime.Text = interviewCard.PostedTime?.Replace(System.Environment.NewLine, " ");
            // iOS screen readers get the unmodified posted time, and other platforms get an empty
            // name.
            AutomationProperties.SetName(carouselItemView.PostedTime, VisualDesign.IsiOS ? interviewCard.PostedTime : string.Empty);
            carouselItemView.DistanceFromHome.Text = interviewCard.DistanceFromHome;
            carouselItemView.Type.Text = interviewCard.TypeDescription;
            carouselItemView.Duration.Text = interviewCard.Duration;
            carouselItemView.ViewDetailsButton.Command = interviewCard.OpenInterviewDetailsCommand;
            carouselItemView.ViewDetailsButton.CommandParameter = interviewCard;
            carouselItemView.AppliedImage.IsVisible = false;
            carouselItemView.OpeningsLabel.IsVisible = false;
            carouselItemView.CrossBrandLogoCanvas.IsVisible = interviewCard.CrossBrandLogoUrl.IsNotEmpty();
            // Removes the hour-rate label from the accessibility tree. For interviews it holds the
            // empty text left by CleanCard.
            carouselItemView.HourRate.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
            
            // A visible logo needs room beside the button, so the button gets a fixed width from
            // GetDetailsButtonWidth. Otherwise it fills the row.
            if (carouselItemView.CrossBrandLogoCanvas.IsVisible)
            {
                carouselItemView.ViewDetailsButton.WidthRequest = GetDetailsButtonWidth();
            }
            else
            {
                carouselItemView.ViewDetailsButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
        }
        
        private static void OnJobCardChanged(CarouselItemView carouselItemView, object oldValue, JobCardViewModel jobCard)
        {
            jobCard.PropertyChanged += carouselItemView.OnCardPropertyChanged;
            carouselItemView.Title.Text = jobCard.JobTitle;
            
            var titleY = VisualDesign.IsiOS ? JOB_TITLE_Y_IOS : JOB_TITLE_Y_ANDROID;
            var titleWidth = VisualDesign.IsiOS ? JOB_TITLE_WIDTH_IOS : JOB_TITLE_WIDTH_ANDROID;

            // An applied job narrows the title by the icon width, from 278 to 254, and keeps it in
            // the first column so the icon fits in the second.
            if (jobCard.Applied)
            {
                titleWidth -= APPLIED_ICON_WIDTH;
                Grid.SetColumnSpan(carouselItemView.Title, 1);
            }
            else
            {
                Grid.SetColumnSpan(carouselItemView.Title, 2);
            }

            var titleHeight = VisualDesign.IsiOS ? JOB_TITLE_HEIGHT_IOS : JOB_TITLE_HEIGHT_ANDROID;
            AbsoluteLayout.SetLayoutBounds(carouselItemView.Title, new Rectangle(0, titleY, titleWidth, titleHeight));
            carouselItemView.Title.WidthRequest = titleWidth;
            // This sets the same height value that titleHeight already holds.
            carouselItemView.Title.HeightRequest = VisualDesign.IsiOS ? JOB_TITLE_HEIGHT_IOS : JOB_TITLE_HEIGHT_ANDROID;
            
            carouselItemView.CardTypeIndicatorColor.BackgroundColor = jobCard.IndicatorColor;
            carouselItemView.PostedTime.Text = jobCard.PostedTime?.Replace(System.Environment.NewLine, " ");
            AutomationProperties.SetName(carouselItemView.PostedTime, VisualDesign.IsiOS ? jobCard.AccessibilityPostedTime : string.Empty);
            carouselItemView.DistanceFromHome.Text = jobCard.DistanceFromHome;
            carouselItemView.Type.Text = jobCard.TypeDescription;
            carouselItemView.Duration.Text = jobCard.Duration;

            // Without a rate, only the icon is hidden; the label keeps the empty text from
            // CleanCard.
            if (string.IsNullOrEmpty(jobCard.HourRate))
            {
                carouselItemView.HourRateIcon.IsVisible = false;
            }
            else
            {
                carouselItemView.HourRate.Text = jobCard.HourRate;
                carouselItemView.HourRate.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            }

            // Posted cards hide the location icon and label. CleanCard makes them visible again
            // for the next card.
            if (jobCard.Type == CardType.Posted)
            {
                carouselItemView.LocationIcon.IsVisible = false;
                carouselItemView.LocationLabel.IsVisible = false;
            }

            carouselItemView.ViewDetailsButton.Command = jobCard.OpenJobDetailsCommand;
            carouselItemView.ViewDetailsButton.CommandParameter = jobCard;
            carouselItemView.AppliedImage.IsVisible = jobCard.Applied;
            carouselItemView.OpeningsLabel.IsVisible = jobCard.HasOpenings;
            carouselItemView.OpeningsLabel.Text = jobCard.Openings;
            carouselItemView.CrossBrandLogoCanvas.IsVisible = jobCard.CrossBrandLogoUrl.IsNotEmpty();
            
            // The fixed width is used when either the logo or the openings label needs space in
            // the row.
            if (carouselItemView.CrossBrandLogoCanvas.IsVisible || carouselItemView.OpeningsLabel.IsVisible)
            {
                carouselItemView.ViewDetailsButton.WidthRequest = GetDetailsButtonWidth();
            }
            else
            {
                carouselItemView.ViewDetailsButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
        }

        /// <summary>
        /// Returns 110 on small devices and 140 otherwise.
        /// </summary>
        private static double GetDetailsButtonWidth() => VisualDesign.IsSmallDeviceWidth
            ? DETAILS_BUTTON_WIDTH_SMALL
            : DETAILS_BUTTON_WIDTH_HALF;

        /// <summary>
        /// Reads the current Card rather than the sender and reacts only to Applied on job cards.
        /// Only the icon's visibility follows; the title width and span stay as they were set when
        /// the card was bound.
        /// </summary>
        private void OnCardPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Card is JobCardViewModel jobCard && e.PropertyName == nameof(JobCardViewModel.Applied))
            {
                AppliedImage.IsVisible = jobCard.Applied;
            }
        }
    }
}

/*
 * Runs a two-step survey screen: a rating step, then a follow-up step with response options and a
 * contact preference. OnNavigatedTo fetches the survey and its job assignment, fills the bindable
 * properties, and dismisses the page with an alert when the survey is expired or already answered.
 * A star or thumbs rating sets the stored rating, the positive or negative follow-up question and
 * IsDirty, and IsDirty gates every move between the two steps. FinishCommand validates the chosen
 * contact field, builds a SurveyResponse, posts it, removes the matching message-center entry and
 * navigates back with the result. Contact errors returned by the API are mapped back onto
 * PhoneError or EmailError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using Refit;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class SurveyPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        #region Constants

        /// <summary>
        /// SurveyStep values: FIRST_STEP holds the rating, and SECOND_STEP is entered once a rating
        /// has made the page dirty.
        /// </summary>
        private const int FIRST_STEP = 0;
        private const int SECOND_STEP = 1;
        /// <summary>
        /// Milliseconds that ShowSecondStep waits after the rating animation ends before it
        /// switches to the second step.
        /// </summary>
        private const int NEXT_STEP_DELAY = 350;
        /// <summary>
        /// Ids of the three contact options built by GetContactResponseOptions.
        /// OnContactPreferenceSelected matches on ImageUrl, not on these ids.
        /// </summary>
        private const int CONTACT_OPTION_EMAIL = 1;
        private const int CONTACT_OPTION_PHONE = 2;
        private const int CONTACT_OPTION_DONT_CONTACT = 3;

        /// <summary>
        /// ShowFirstStep honours a swipe down only at or near the top of the second step. A scroll
        /// position of 15 returns to step one, but 40 is ignored.
        /// </summary>
        private double ScrollPositionThreshold => 20;

        #endregion

        #region Fields

        private readonly IApiService<ISurveyService> surveyService;
        private readonly IJobRepository jobRepository;
        private string company;
        private string jobTitle;
        private string surveyQuestion;
        private string surveyDescription;
        private string followUpQuestion;
        private bool isStarRating;
        private bool isThumbsRating;
        private bool isPositiveFeedback;
        /// <summary>
        /// responseOptions comes straight from the loaded survey. GetSurveyResponse and
        /// OnResponseSelected read the user's choices from SelectedOptions.
        /// </summary>
        private List<SurveyResponseOption> responseOptions;
        private List<SurveyResponseOption> selectedOptions;
        private List<SurveyResponseOption> contactResponseOptions;
        private List<SurveyResponseOption> contactSelectedOptions;
        private int surveyStep;
        private bool showSurveyStep2;
        private bool surveyLoaded;
        /// <summary>
        /// Null until OnNavigatedTo finishes loading. IsSurveyAvailable, SetSurveyRating,
        /// GetSurveyResponse and DisplaySurveyUnavailableStatus all read it.
        /// </summary>
        private Survey survey;
        private AssignedJobDetails assignment;
        /// <summary>
        /// surveyRating and isPositiveFeedback are written only by SetSurveyRating and later read
        /// when the response is built and returned.
        /// </summary>
        private SurveyRating surveyRating;
        private string email;
        /// <summary>
        /// Set by ShowValidationsWarnings or by a ContactValue error from the post. While it is
        /// true, validation fails whatever Email contains, until something sets it back to false.
        /// </summary>
        private bool emailError;
        private bool emailSelected;

        private string phone;
        private bool phoneError;
        private bool phoneSelected;

        private string somethingElse;
        private bool somethingElseSelected;

        #endregion

        #region Properties

        public string Company
        {
            get { return company; }
            set { SetProperty (ref company, value); }
        }

        public string JobTitle
        {
            get { return jobTitle; }
            set { SetProperty (ref jobTitle, value); }
        }

        public string SurveyQuestion
        {
            get { return surveyQuestion; }
            set { SetProperty (ref surveyQuestion, value); }
        }

        public string SurveyDescription
        {
            get { return surveyDescription; }
            set { SetProperty (ref surveyDescription, value); }
        }

        public string FollowUpQuestion
        {
            get { return followUpQuestion; }
            set { SetProperty (ref followUpQuestion, value); }
        }

        public bool IsStarRating
        {
            get { return isStarRating; }
            set { SetProperty (ref isStarRating, value); }
        }

        public bool IsThumbsRating
        {
            get => isThumbsRating;
            set => SetProperty (ref isThumbsRating, value);
        }

        public List<SurveyResponseOption> ResponseOptions
        {
            get { return responseOptions; }
            set { SetProperty (ref responseOptions, value); }
        }

        public List<SurveyResponseOption> SelectedOptions
        {
            get { return selectedOptions; }
            set { SetProperty (ref selectedOptions, value); }
        }

        public List<SurveyResponseOption> ContactResponseOptions
        {
            get { return contactResponseOptions; }
            set { SetProperty (ref contactResponseOptions, value); }
        }

        public List<SurveyResponseOption> ContactSelectedOptions
        {
            get { return contactSelectedOptions; }
            set { SetProperty (ref contactSelectedOptions, value); }
        }

        public int SurveyStep
        {
            get { return surveyStep; }
            set { SetProperty (ref surveyStep, value); }
        }

        public bool ShowSurveyStep2
        {
            get { return showSurveyStep2; }
            set { SetProperty (ref showSurveyStep2, value); }
        }

        public bool SurveyLoaded
        {
            get { return surveyLoaded; }
            set { SetProperty (ref surveyLoaded, value); }
        }

        public string Email
        {
            get { return email; }
            set { SetProperty (ref email, value); }
        }

        public bool EmailError
        {
            get
            {
                return emailError;
            }
            set
            {
                SetProperty (ref emailError, value);
            }
        }

        public bool EmailSelected
        {
            get
            {
                return emailSelected;
            }
            set
            {
                SetProperty (ref emailSelected, value);
            }
        }

        public string Phone
        {
            get
            {
                return phone;
            }
            set
            {
                SetProperty (ref phone, value);
            }
        }

        public bool PhoneError
        {
            get
            {
                return phoneError;
            }
            set
            {
                SetProperty (ref phoneError, value);
            }
        }

        public bool PhoneSelected
        {
            get
            {
                return phoneSelected;
            }
            set
            {
                SetProperty (ref phoneSelected, value);
            }
        }

        public string SomethingElse
        {
            get => somethingElse;
            set => SetProperty (ref somethingElse, value);
        }

        public bool SomethingElseSelected
        {
            get => somethingElseSelected;
            set => SetProperty (ref somethingElseSelected, value);
        }

        /// <summary>
        /// Accessibility labels join two localized strings with a space, such as the word for
        /// terrible followed by the one-star text.
        /// </summary>
        public string OneStarRatingAccessibilityName => $"{GetString ("Terrible")} {GetString ("OneStar")}";

        public string FiveStarRatingAccessibilityName => $"{GetString ("Great")} {GetString ("FiveStars")}";

        #endregion

        #region ICommands

        public ThrottledCommand CloseButtonCommand { get; private set; }

        public Command<int> StarRatingCommand { get; private set; }

        public Command<bool> ThumbRatingCommand { get; private set; }

        public DelegateCommand RatingAnimationEndedCommand { get; private set; }

        public DelegateCommand SwipeUpCommand { get; private set; }

        public DelegateCommand SwipeDownCommand { get; private set; }

        public ThrottledCommand FinishCommand { get; private set; }

        public Command<SurveyResponseOption> ContactPreferenceSelectedCommand { get; private set; }

        public Command<SurveyResponseOption> ResponseSelectedCommand { get; private set; }

        #endregion

        #region Overrides

        /// <summary>
        /// Page name passed to analytics as the page in TrackError when a post fails.
        /// </summary>
        public override string Page => "Survey Details";
        #endregion

        /// <summary>
        /// Written from outside through its public setter and read only by ShowFirstStep against
        /// ScrollPositionThreshold.
        /// </summary>
        public double SecondStepScrollPosition { get; set; }

        #region Constructors

        /// <summary>
        /// Wires each bindable command to its handler. FinishCommand also receives a callback that
        /// mirrors its busy state into IsBusy while FinishSurvey runs.
        /// </summary>
        public SurveyPageViewModel(INavigationService navigationService, IUserProvider userProvider,
            IApiService<ISurveyService> surveyService, IJobRepository jobRepository) : base(navigationService, userProvider)
        {
            this.surveyService = surveyService;
            this.jobRepository = jobRepository;

            CloseButtonCommand = new ThrottledCommand(CloseSurvey);
            StarRatingCommand = new Command<int>(StarRatingClick);
            ThumbRatingCommand = new Command<bool>(ThumbRatingClick);
            RatingAnimationEndedCommand = new DelegateCommand (ShowSecondStepWithDelay);
            SwipeUpCommand = new DelegateCommand (ShowSecondStepWithoutDelay);
            SwipeDownCommand = new DelegateCommand (ShowFirstStep);
            ResponseSelectedCommand = new Command<SurveyResponseOption>(OnResponseSelected);
            ContactPreferenceSelectedCommand = new Command<SurveyResponseOption> (OnContactPreferenceSelected);
            FinishCommand = new ThrottledCommand(FinishSurvey, isBusy => IsBusy = isBusy);
            UsePanSoftInputMode = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Needs survey to be loaded, because it reads survey.Status directly. Only Expired and
        /// ResponseReceived count as unavailable.
        /// </summary>
        private bool IsSurveyAvailable => survey.Status != SurveyStatus.Expired &&
                                          survey.Status != SurveyStatus.ResponseReceived;

        #endregion

        #region Methods

        /// <summary>
        /// Runs as async void, so failures are caught here and sent to the local HandleApiError
        /// with the id, and IsBusy is cleared in finally on every path. With no or an empty
        /// surveyId nothing is loaded.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo (parameters);
            parameters.TryGetValue ("surveyId", out string surveyId);
            try
            {
                if (surveyId.IsNotEmpty ())
                {
                    // The survey must arrive first, because the assignment lookup needs its JobId.
                    survey = await surveyService.UserInitiated.GetSurveyById (surveyId);
                    assignment = await jobRepository.GetAssignmentDetails (survey.JobId);
                    // Clears the contact and free-form selection flags before new data is bound.
                    SomethingElseSelected = false;
                    EmailSelected = false;
                    PhoneSelected = false;
                    Company = survey.Company;
                    JobTitle = survey.JobTitle;
                    SurveyQuestion = survey.SurveyQuestion;
                    SurveyDescription = survey.SurveyDescription;
                    // At most one of the two rating layouts is shown. A survey type that is
                    // neither Stars nor Thumbs leaves both false.
                    IsStarRating = survey.SurveyType == SurveyType.Stars;
                    IsThumbsRating = survey.SurveyType == SurveyType.Thumbs;
                    ResponseOptions = survey.ResponseOptions;
                    ContactResponseOptions = GetContactResponseOptions ();
                    SurveyLoaded = true;
                    // Prefills the contact fields from the current user. Phone is set, through
                    // PhoneMaskEffect.FormatPhone, only when the user has a cell number.
                    Email = UserProvider.CurrentUser.EmailAddress;
                    if (UserProvider.CurrentUser.CellPhoneNumber.IsNotEmpty ())
                    {
                        Phone = PhoneMaskEffect.FormatPhone (UserProvider.CurrentUser.CellPhoneNumber);
                    }

                    Log.Debug ($"Loaded survey id {survey.SurveyId} {survey.SurveyQuestion}");
                    // For an unavailable survey the user sees the matching alert first, and then
                    // the page goes back and deletes the survey's message-center entry.
                    if (!IsSurveyAvailable)
                    {
                        await DisplaySurveyUnavailableStatus ();
                        await DismissSurvey (true, surveyId);
                    }
                    else
                    {
                        if (survey.IsNotNull())
                        {
                            SegmentAnalytics.TRACK_SCREEN_VIEW(
                                UserProvider.CurrentUser.OaeUserId.ToString(), "Survey Details");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                HandleApiError (e, surveyId);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a new list of three contact options on each call, with localized titles. Their
        /// ImageUrl values are what OnContactPreferenceSelected later matches.
        /// </summary>
        private List<SurveyResponseOption> GetContactResponseOptions()
        {
            return new List<SurveyResponseOption>
            {
                new SurveyResponseOption {Id = CONTACT_OPTION_EMAIL, Title = GetString ("Email"), ImageUrl = "qc_option_email.svg"},
                new SurveyResponseOption {Id = CONTACT_OPTION_PHONE, Title = GetString ("Phone"), ImageUrl = "qc_option_phone.svg"},
                new SurveyResponseOption {Id = CONTACT_OPTION_DONT_CONTACT, Title = GetString ("DontContact"), ImageUrl = "qc_option_dontcontact.svg"}
            };
        }

        /// <summary>
        /// Always navigates back with ShouldRefresh and surveyUnavailable both true, including on a
        /// plain close. Failures from clearing or navigating are logged and not rethrown.
        /// </summary>
        private async Task DismissSurvey(bool clearMessageCenter, string surveyId = null)
        {
            try
            {
                if (clearMessageCenter)
                {
                    await ClearMessageCenter (surveyId);
                }

                await NavigationService.GoBackAsync (new NavigationParameters
                {
                    {"ShouldRefresh", true}, {"surveyUnavailable", true}
                });
            }
            catch (Exception e)
            {
                Log.Error (e);
            }
        }

        /// <summary>
        /// Submits only when ShowValidationsWarnings returns false. The steps are: post the
        /// response, clear IsDirty, delete the message-center entry, track completion, then go back
        /// with the result.
        /// </summary>
        private async Task FinishSurvey()
        {
            try
            {
                if (!await ShowValidationsWarnings ())
                {
                    var surveyResponse = GetSurveyResponse ();
                    await surveyService.UserInitiated.PostSurveyResponse (surveyResponse);
                    // Cleared only after the post succeeds, so a failed post leaves the page
                    // dirty.
                    IsDirty = false;
                    await ClearMessageCenter (surveyResponse.SurveyId);
                    string uid = Convert.ToString (UserProvider.CurrentUser.OaeUserId);

                    // assignment.Active relies on the assignment fetched in OnNavigatedTo.
                    SegmentAnalytics.TrackSurveyCompleted(uid,
                        survey, responseOptions, surveyResponse, assignment.Active);

                    // Passes back whether the rating was positive and whether the user asked to be
                    // contacted.
                    await NavigationService.GoBackAsync (new NavigationParameters
                    {
                        {"ShouldRefresh", true},
                        {"surveyResult", isPositiveFeedback},
                        {"surveyResultContact", surveyResponse.ContactMe}
                    });
                }
            }
            catch (ApiException apiError)
            {
                // Reads the API error body as an array of SurveyPostResponse. A ContactValue entry
                // flags the phone if phone was chosen, otherwise the email. Each entry is tracked
                // as a handled error.
                try
                {
                    var surveyPostResponses = apiError.GetContentAs<SurveyPostResponse[]> ();
                    if (surveyPostResponses != null)
                    {
                        foreach (var surveyPostResponse in surveyPostResponses)
                        {
                            if (surveyPostResponse.SurveyError == SurveyErrorType.ContactValue)
                            {
                                if (PhoneSelected)
                                {
                                    PhoneError = true;
                                }
                                else if (EmailSelected)
                                {
                                    EmailError = true;
                                }
                            }

                            string uid = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                            SegmentAnalytics.TrackError(uid, Page, apiError.Uri,
                                surveyPostResponse.Description, ErrorType.HandledException, apiError.StatusCode);
                        }
                    }

                }
                catch (Exception error)
                {
                    // When the error body cannot be read or handled, the exception goes to
                    // OnApiError instead.
                    OnApiError (error);
                }

                finally
                {
                    // Runs in finally, so the survey error modal appears after every ApiException,
                    // whether or not the body could be parsed.
                    await ModalService.DisplaySurveyErrorModalAsync ();
                }
            }
            catch (Exception e)
            {
                // Any other failure shows a generic snackbar and is logged, and the user stays on
                // the page.
                DisplaySnackBar (GetString ("SurveySomethingWentWrongMessage"), "Ok");
                Log.Error (e);
            }
        }

        /// <summary>
        /// Maps the page state to a SurveyResponse. With SelectedOptions holding ids 2 and 5, where
        /// 5 is free-form, Responses is [2, 5] and Feedback is SomethingElse. With no free-form
        /// choice Feedback is null, and with SelectedOptions null Responses is null.
        /// </summary>
        private SurveyResponse GetSurveyResponse()
        {
            var response = new SurveyResponse
            {
                SurveyId = survey.SurveyId,
                Rating = surveyRating,
                Responses = SelectedOptions?.Select (ro => ro.Id).ToArray(),
                ContactMe = EmailSelected || PhoneSelected,
                Feedback = SelectedOptions?.Any (ro => ro.IsFreeform) == true ? SomethingElse : null,
                SurveyType = survey.SurveyType
            };
            // Phone wins if both flags are true. OnContactPreferenceSelected normally keeps them
            // exclusive.
            if (response.ContactMe)
            {
                if (PhoneSelected)
                {
                    response.ContactType = SurveyContactType.Phone;
                    // The phone is passed through CleanPhone and the email is trimmed before it is
                    // sent.
                    response.ContactValue = Phone.CleanPhone ();
                }
                else if (EmailSelected)
                {
                    response.ContactType = SurveyContactType.Email;
                    response.ContactValue = Email.Trim ();
                }
            }

            return response;
        }

        /// <summary>
        /// Shows an alert only for Expired or ResponseReceived, the two statuses IsSurveyAvailable
        /// rejects. Any failure is logged.
        /// </summary>
        private async Task DisplaySurveyUnavailableStatus()
        {
            try
            {
                switch (survey.Status)
                {
                    case SurveyStatus.Expired:
                        await ModalService.DisplaySurveyExpiredAlertAsync (survey.JobTitle);
                        break;
                    case SurveyStatus.ResponseReceived:
                        await ModalService.DisplaySurveyCompletedAlertAsync (survey.JobTitle);
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Returns true so the platform treats the back press as handled. CloseSurvey(true) is
        /// started without being awaited.
        /// </summary>
        public override bool HandleBackButton()
        {
            CloseSurvey(true);
            return true;
        }

        /// <summary>
        /// Close-button path: tracks the close when a survey is loaded, then dismisses, whatever
        /// step is showing.
        /// </summary>
        private async Task CloseSurvey()
        {
            await CloseSurvey(false);
        }

        /// <summary>
        /// On step two the back button only returns to step one. On step one it tracks the close
        /// and dismisses. Dismissing here never clears the message center.
        /// </summary>
        private async Task CloseSurvey(bool isBackButton)
        {
            try
            {
                string uid = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

                if (!isBackButton)
                {
                    if (survey.IsNotNull())
                    {
                        SegmentAnalytics.TrackSurveyClosed(uid, survey);
                    }
                    await DismissSurvey (false);
                }
                else
                {
                    if (SurveyStep == FIRST_STEP)
                    {
                        if (survey.IsNotNull())
                        {
                            SegmentAnalytics.TrackSurveyClosed(uid, survey);
                        }
                        await DismissSurvey (false);
                    }
                    else
                    {
                        SurveyStep = FIRST_STEP;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// The star value is cast straight to SurveyRating, and 4 or more counts as positive. For
        /// example 3 selects the negative follow-up question and 5 the positive one.
        /// </summary>
        private async void StarRatingClick(int selectedRating)
        {
            try
            {
                Log.Trace (this);
                Log.Debug ($"StarRating {selectedRating}");
                SetSurveyRating ((SurveyRating) selectedRating, selectedRating >= 4);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Thumbs up maps to ThumbsUp and positive feedback, and thumbs down to ThumbsDown and
        /// negative feedback.
        /// </summary>
        private async void ThumbRatingClick(bool selectedRating)
        {
            try
            {
                Log.Trace(this);
                Log.Debug ($"ThumbRating {selectedRating}");
                SetSurveyRating (selectedRating ? SurveyRating.ThumbsUp : SurveyRating.ThumbsDown, selectedRating);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Needs survey to be loaded to pick the follow-up question. Setting IsDirty is what later
        /// allows the second step to open.
        /// </summary>
        private void SetSurveyRating(SurveyRating surveyRating, bool positiveFeedback)
        {
            this.surveyRating = surveyRating;
            isPositiveFeedback = positiveFeedback;
            FollowUpQuestion = isPositiveFeedback ? survey.PositiveFeedbackQuestion : survey.NegativeFeedbackQuestion;
            IsDirty = true;
        }

        /// <summary>
        /// Swipe-down handler: it goes back to step one only after a rating and only near the top
        /// of the scroll.
        /// </summary>
        private async void ShowFirstStep()
        {
            try
            {
                if (IsDirty && SecondStepScrollPosition <= ScrollPositionThreshold)
                {
                    SurveyStep = FIRST_STEP;
                    ShowSurveyStep2 = false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private void ShowSecondStepWithDelay() => ShowSecondStep (true);

        private void ShowSecondStepWithoutDelay() => ShowSecondStep (false);

        /// <summary>
        /// Does nothing until a rating has set IsDirty, so neither a swipe up nor the animation
        /// callback can open step two early. Only the animation path waits NEXT_STEP_DELAY.
        /// </summary>
        private async void ShowSecondStep(bool withDelay)
        {
            try
            {
                if (IsDirty)
                {
                    if (withDelay)
                    {
                        await Task.Delay (NEXT_STEP_DELAY);
                    }

                    SurveyStep = SECOND_STEP;
                    ShowSurveyStep2 = true;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// A 404 shows the not-found alert, dismisses while clearing the message-center entry, and
        /// returns. Other errors, or a failure inside that handling, fall through to the base
        /// handler.
        /// </summary>
        public async void HandleApiError(Exception error, string surveyId)
        {
            try
            {
                if (error is ApiException {StatusCode: HttpStatusCode.NotFound})
                {
                    await ModalService.DisplaySurveyNotFoundAlertAsync ();
                    await DismissSurvey (true, surveyId);
                    Log.Error(error);
                    return;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            base.HandleApiError (error);
        }

        /// <summary>
        /// The email and phone choices are mutually exclusive. "Don't contact", or any option with
        /// another ImageUrl, clears both, and a null option changes nothing.
        /// </summary>
        private void OnContactPreferenceSelected(SurveyResponseOption option)
        {
            if (option != null)
            {
                switch (option.ImageUrl)
                {
                    case "qc_option_email.svg":
                        EmailSelected = true;
                        PhoneSelected = false;
                        break;

                    case "qc_option_phone.svg":
                        EmailSelected = false;
                        PhoneSelected = true;
                        break;

                    default:
                        EmailSelected = false;
                        PhoneSelected = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Only free-form options change state here. The flag is recomputed from SelectedOptions,
        /// so both selecting and deselecting are covered, provided SelectedOptions is already
        /// updated and not null.
        /// </summary>
        private void OnResponseSelected(SurveyResponseOption responseOption)
        {
            if (responseOption.IsFreeform)
            {
                SomethingElseSelected = SelectedOptions.Any(option => option.IsFreeform);
            }
        }

        /// <summary>
        /// Returns true when a warning was shown, which blocks submission. Phone is checked before
        /// email, and an exception is logged and counts as no warning.
        /// </summary>
        private async Task<bool> ShowValidationsWarnings()
        {
            try
            {
                if (PhoneSelected)
                {
                    if (PhoneError || String.IsNullOrWhiteSpace (Phone))
                    {
                        await ModalService.DisplaySurveyInvalidPhoneAlertAsync ();
                        return PhoneError = true;
                    }
                }

                if (EmailSelected)
                {
                    if (EmailError || String.IsNullOrWhiteSpace (Email))
                    {
                        await ModalService.DisplaySurveyInvalidEmailAlertAsync ();
                        return EmailError = true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return false;
        }

        /// <summary>
        /// Deletes the message-center entry tied to the survey id, if one exists. Errors reach the
        /// caller: DismissSurvey logs them, while in FinishSurvey they end in the snackbar branch.
        /// </summary>
        private async Task ClearMessageCenter(string surveyId)
        {
            var message = await MessageCenterRepository.GetMessageBySurveyId (surveyId);
            if (message != null)
            {
                await MessageCenterRepository.DeleteMessage (message.Id);
            }
        }

        #endregion
    }
}

/*
 * Runs a four-digit PIN screen as a small state machine, where ScreenState picks the title, text
 * and forgot-button visibility and decides what a full entry does: check the stored PIN, check the
 * last four SSN digits, capture a new PIN, or confirm it. Keypad taps arrive as strings through
 * ButtonTappedCommand, are appended to _inputPin and mirrored into PinDotsStates. Reaching four
 * digits dispatches on the current state. Moves into ForgotPin, CreatePin and ConfirmPin push the
 * previous state onto backStack, so back and OK step back through those states before the page is
 * left. InitializeAsync has to run first, because it sets _forwardParameters, which later
 * navigation and the result flags depend on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using ICommand = System.Windows.Input.ICommand;
using System;

namespace LanveDor.ViewModels
{
    public class PinEntryPageViewModel : NavigationAwareViewModelBase
    {
        /// <summary>
        /// Entry length at which HandlePinEntry fires, and the loop bound in UpdatePinDots, which
        /// relies on _pinDotsStates having at least this many slots (the constructor allocates 4).
        /// </summary>
        private const int PIN_MAX_LENGTH = 4;
        #region -- Public properties --

        public PinScreenState ScreenState
        {
            get { return _screenState; }
            set { SetProperty(ref _screenState, value); }
        }

        public string PresentingTitle
        {
            get { return _presentingTitle; }
            set { SetProperty(ref _presentingTitle, value); }
        }

        public string PresentingText
        {
            get { return _presentingText; }
            set { SetProperty(ref _presentingText, value); }
        }

        public string TransitionTitle
        {
            get { return _transitionTitle; }
            set { SetProperty(ref _transitionTitle, value); }
        }

        public string TransitionText
        {
            get { return _transitionText; }
            set { SetProperty(ref _transitionText, value); }
        }

        public bool IsForgotButtonVisible
        {
            get { return _isForgotButtonVisible; }
            set { SetProperty(ref _isForgotButtonVisible, value); }
        }

        public ICommand SkipButtonCommand
        {
            get => _skipButtonCommand;
            set => SetProperty(ref _skipButtonCommand, value);
        }

        public ICommand CreatePinButtonCommand
        {
            get => _createPinButtonCommand;
            set => SetProperty(ref _createPinButtonCommand, value);
        }

        public ICommand BackButtonCommand
        {
            get => _backButtonCommand;
            set => SetProperty(ref _backButtonCommand, value);
        }

        public ICommand ButtonTappedCommand
        {
            get => _buttonTappedCommand;
            set => SetProperty(ref _buttonTappedCommand, value);
        }

        public ICommand OkButtonCommand
        {
            get => _okButtonCommand;
            set => SetProperty(ref _okButtonCommand, value);
        }

        /// <summary>
        /// Computed from the dots, e.g. two digits typed gives {true,true,false,false}, so the
        /// format receives 2 and 4; UpdatePinDots raises its change notification by hand.
        /// </summary>
        public string PinDotsStatesLabel => string.Format(GetString("PinFilledFmt"), PinDotsStates.Count(d => d), PinDotsStates.Count());

        public bool[] PinDotsStates
        {
            get { return _pinDotsStates; }
            set { SetProperty(ref _pinDotsStates, value); }
        }

        #endregion

        #region -- Private State --

        /// <summary>
        /// Previous states to return to on back; only forward transitions into ForgotPin, CreatePin
        /// or ConfirmPin push, and pops pass isPopping so they do not push again.
        /// </summary>
        Stack<PinScreenState> backStack = new Stack<PinScreenState>();

        #endregion

        #region -- Private helpers --

        private string _forwardingPage;
        private string _inputPin;
        private string _compareInputPin;

        private string _presentingTitle;
        private string _presentingText;

        private string _transitionTitle;
        private string _transitionText;

        private bool _isForgotButtonVisible;
        private bool[] _pinDotsStates;

        private PinScreenState _screenState;
        /// <summary>
        /// Read only in the Challenge transition, where RemovePIN swaps the welcome-back wording
        /// for the change-PIN wording.
        /// </summary>
        private PinScreenState _screenTitleState;

        ICommand _buttonTappedCommand;
        ICommand _backButtonCommand;
        ICommand _skipButtonCommand;
        ICommand _createPinButtonCommand;
        ICommand _okButtonCommand;

        /// <summary>
        /// Taken from the "pinCallback" parameter; when present, its answer decides whether
        /// ReturnCallback closes the page.
        /// </summary>
        Func<PinChallengeResult, Task<bool>> _pinCallback;
        INavigationParameters _forwardParameters;
        private readonly ISecurityRepository _securityRepository;
        /// <summary>
        /// True while HandlePinEntry is running, so a second full entry arriving during its awaits
        /// is ignored.
        /// </summary>
        private bool _handlingPinEntry;

        #endregion

        public PinEntryPageViewModel(INavigationService navigationService,
                                     IUserProvider userProvider,
                                     ISecurityRepository securityRepository,
                                     IBrand brand,
                                     ISegmentAnalytics segmentAnalytics) : base(navigationService, userProvider)
        {
            _securityRepository = securityRepository;

            _buttonTappedCommand = new DelegateCommand<string>(KeyboardButtonTapped);
            _backButtonCommand = new ThrottledCommand(BackButtonTapped);
            // OK shares the back handler, so on the PinCreated screen it reports Success through
            // HandleStateResult.
            _okButtonCommand = new ThrottledCommand(BackButtonTapped);
            _skipButtonCommand = new ThrottledCommand(SkipButtonTapped);
            _createPinButtonCommand = new ThrottledCommand(CreatePinButtonTapped);

            _inputPin = string.Empty;
            _pinDotsStates = new bool[4];
        }

        public override string Page => "PIN Entry";

        #region -- Public Event Handlers

        /// <summary>
        /// Logs the start with the current user id, then moves to CreatePin, which pushes the
        /// current state so back returns to it.
        /// </summary>
        public async Task CreatePinButtonTapped()
        {
            var userIdStr = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.SECURITY_PIN_STARTED(userIdStr);

            ExecuteStateTransition(PinScreenState.CreatePin);
        }

        #endregion

        #region -- Private Event Handlers

        private async Task BackButtonTapped()
        {
            await HandleStateResult(PinChallengeResult.Canceled);
        }

        /// <summary>
        /// Initial leaves the page only on Canceled, and PinCreated always reports Success whatever
        /// the argument. Any other state pops backStack if it can, otherwise it passes the result
        /// on. Trace: Initial to CreatePin (pushes Initial) to ConfirmPin (pushes CreatePin); back
        /// pops CreatePin, a second back pops Initial, and a third closes the page.
        /// </summary>
        private async Task HandleStateResult(PinChallengeResult challengeResult)
        {
            switch (_screenState)
            {
                case PinScreenState.Initial:
                    if (challengeResult == PinChallengeResult.Canceled)
                    {
                        await NavigationService.GoBackAsync(_forwardParameters, true, true);
                    }
                    break;
                case PinScreenState.PinCreated:
                    await ReturnCallback(PinChallengeResult.Success);
                    break;
                default:
                    if (backStack.Any())
                    {
                        ResetPinEntry();
                        ExecuteStateTransition(backStack.Pop(), isPopping: true);
                    }
                    else
                    {
                        await ReturnCallback(challengeResult);
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the forwarding target and its parameters, which ExecuteCallback uses when a
        /// challenge succeeds.
        /// </summary>
        internal void Redirect(string newPage, INavigationParameters newParameters)
        {
            _forwardingPage = newPage;
            _forwardParameters = newParameters;
        }

        /// <summary>
        /// Closes the PIN page only when ExecuteCallback returns true; the forwarding branch there
        /// returns false because it has already navigated.
        /// </summary>
        private async Task ReturnCallback(PinChallengeResult challengeResult)
        {
            if (await ExecuteCallback(challengeResult))
            {
                await NavigationService.GoBackAsync(_forwardParameters, true, true);
            }
        }

        /// <summary>
        /// Stores the bypass flag before closing, then opens the forwarding page if one was given,
        /// passing the parameters unchanged, PIN keys included.
        /// </summary>
        public async Task SkipButtonTapped()
        {
            var userIdStr = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.SECURITY_PIN_SKIPPED(userIdStr);

            await _securityRepository.SetPinBypass(true);
            await NavigationService.GoBackAsync(_forwardParameters, true, true);

            if (_forwardingPage.IsNotEmpty())
            {
                await NavigationService.NavigateAsync(_forwardingPage, _forwardParameters);
            }
        }

        /// <summary>
        /// Keys come in three kinds: the localized "ForgotPin" label, a non-empty digit, or an
        /// empty string meaning backspace. The snackbar is dismissed on the first key of a fresh
        /// entry. The async handlers are not awaited, so the length check below runs as soon as
        /// each one reaches its first await.
        /// </summary>
        private void KeyboardButtonTapped(string key)
        {
            try
            {
                if (_inputPin.Length == 0)
                {
                    SnackbarService.DismissSnackbar();
                }

                if (key == GetString("ForgotPin"))
                {
                    HandleForgotButton();
                }
                else if (key.IsNotEmpty())
                {
                    HandleKeyInput(key);
                }
                else if (key.Length == 0)
                {
                    HandleBackspace();
                }
                // HandleKeyInput appends synchronously before any await, so the fourth digit is
                // already counted here.
                if (_inputPin.Length == PIN_MAX_LENGTH)
                {
                    HandlePinEntry();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private async Task HandleForgotButton()
        {
            ResetPinEntry();
            ExecuteStateTransition(PinScreenState.ForgotPin);
        }

        /// <summary>
        /// Removes a digit only when one to three are present; with four, the entry has already
        /// been handed to HandlePinEntry.
        /// </summary>
        private void HandleBackspace()
        {
            if (_inputPin.Length > 0 && _inputPin.Length < PIN_MAX_LENGTH)
            {
                _inputPin = _inputPin.Substring(0, _inputPin.Length - 1);
                UpdatePinDots();
            }
        }

        /// <summary>
        /// While creating a PIN, rejects the entry as soon as the digit just typed appears three
        /// times, e.g. 7,7,7 shows the error at the third key and clears the input.
        /// </summary>
        private async Task HandleKeyInput(string key)
        {
            _inputPin += key;
            UpdatePinDots();

            if (_screenState == PinScreenState.CreatePin)
            {
                if (_inputPin.Count(c => c == key[0]) == 3)
                {
                    SegmentAnalytics.SECURITY_PIN_ERROR(UserProvider.CurrentUser.OaeUserId.ToString(), PinErrorType.InvalidPinFormat);
                    await DisplaySnackBar(GetString("DoNotRepeatTheSameDigit"), "Ok");
                    ResetPinEntry();
                }
            }
        }

        /// <summary>
        /// Runs the state's check on a completed entry, then clears _inputPin so the next tap
        /// starts fresh; the finally block releases the flag even when a check throws.
        /// </summary>
        private async Task HandlePinEntry()
        {
            try
            {
                // Prevent hammering
                if (_handlingPinEntry)
                {
                    return;
                }

                _handlingPinEntry = true;

                // Initial and PinCreated have no case, so a full entry in those states only clears
                // the input.
                switch (_screenState)
                {
                    case PinScreenState.Challenge:
                        await HandlePinChallenge();
                        break;
                    case PinScreenState.CreatePin:
                        HandleCreatePin();
                        break;
                    case PinScreenState.ConfirmPin:
                        await HandleConfirmPin();
                        break;
                    case PinScreenState.ResetPin:
                        await HandleResetPin();
                        break;
                    case PinScreenState.ForgotPin:
                        await HandleForgotPin();
                        break;
                }
                _inputPin = string.Empty;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                _handlingPinEntry = false;
            }
        }

        /// <summary>
        /// Keeps the first entry for ConfirmPin to compare against, then clears the dots and moves
        /// on.
        /// </summary>
        private void HandleCreatePin()
        {
            _compareInputPin = _inputPin;
            ResetPinEntry();
            ExecuteStateTransition(PinScreenState.ConfirmPin);
        }

        /// <summary>
        /// A match stores the PIN, clears the bypass, flags the result for the destination, unlocks
        /// secure services and moves to PinCreated, where OK or back report Success. A mismatch
        /// stays on ConfirmPin and keeps _compareInputPin, so only the confirmation is re-entered.
        /// </summary>
        private async Task HandleConfirmPin()
        {
            if (_inputPin == _compareInputPin)
            {
                var userIdStr = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.SECURITY_PIN_CREATED(userIdStr);

                await _securityRepository.SetPin(_inputPin);
                await _securityRepository.SetPinBypass(false);
                _forwardParameters.Add("pinChallengeResult", true);
                NavigationService.GetSecureServices().Unlock();
                ExecuteStateTransition(PinScreenState.PinCreated);
            }
            else
            {
                SegmentAnalytics.SECURITY_PIN_ERROR(UserProvider.CurrentUser.OaeUserId.ToString(), PinErrorType.PinMismatch);
                await DisplaySnackBar(
                    GetString("PinDoesNotMatch"),
                    "Ok");
                ResetPinEntry();
            }
        }


        /// <summary>
        /// Maps the check to Success or Failed; with an empty backStack, Failed reaches the
        /// callback just as Success does.
        /// </summary>
        private async Task HandlePinChallenge()
        {
            bool challengeResult = await TestPin();
            await HandleStateResult(challengeResult ? PinChallengeResult.Success : PinChallengeResult.Failed);
        }

        /// <summary>
        /// The current PIN must pass before CreatePin is shown; on failure the state stays ResetPin
        /// and TestPin has already shown the error.
        /// </summary>
        private async Task HandleResetPin()
        {
            if (await TestPin())
            {
                ExecuteStateTransition(PinScreenState.CreatePin);
            }
        }

        /// <summary>
        /// The forgot flow checks against the last four SSN digits of the current user instead of
        /// the stored PIN.
        /// </summary>
        private async Task HandleForgotPin()
        {
            if (await TestSSNPin())
            {
                ExecuteStateTransition(PinScreenState.CreatePin);
            }
        }

        /// <summary>
        /// The comparison has to run before ResetPinEntry, which empties _inputPin.
        /// </summary>
        private async Task<bool> TestSSNPin()
        {
            bool challengeResult = _inputPin == UserProvider.CurrentUser?.LastFourSSN;
            ResetPinEntry();
            if (!challengeResult)
            {
                SegmentAnalytics.SECURITY_PIN_ERROR(UserProvider.CurrentUser.OaeUserId.ToString(), PinErrorType.IncorrectLastSsn);
                await DisplaySnackBar(
                    GetString("ForgotPinError"),
                    "Ok");
            }
            return challengeResult;
        }

        /// <summary>
        /// Reads _inputPin before the reset for the same reason. On success it unlocks secure
        /// services and records true under "pinChallengeResult" for the destination page.
        /// </summary>
        private async Task<bool> TestPin()
        {
            bool challengeResult = await _securityRepository.TestPin(_inputPin);
            ResetPinEntry();
            if (!challengeResult)
            {
                SegmentAnalytics.SECURITY_PIN_ERROR(UserProvider.CurrentUser.OaeUserId.ToString(), PinErrorType.IncorrectPin);
                await DisplaySnackBar(
                    GetString("IncorrectPin"),
                    "Ok");
            }
            else
            {
                var userIdStr = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.SECURITY_PIN_ENTERED(userIdStr);

                NavigationService.GetSecureServices().Unlock();
                _forwardParameters.Add("pinChallengeResult", challengeResult);
            }
            return challengeResult;
        }

        #endregion

        #region -- Private Helper Methods --
        /// <summary>
        /// Slot i is lit when more than i digits are typed, e.g. length 3 gives
        /// true,true,true,false. The array is changed in place, so its setter never runs and both
        /// notifications are raised by hand.
        /// </summary>
        private void UpdatePinDots()
        {
            for (var i = 0; i < PIN_MAX_LENGTH; i++)
            {
                PinDotsStates[i] = _inputPin.Length > i;
            }
            RaisePropertyChanged(nameof(PinDotsStates));
            RaisePropertyChanged(nameof(PinDotsStatesLabel));
        }

        /// <summary>
        /// Clears the input at once but redraws the dots only after 350 ms, so a finished entry
        /// stays visible briefly; being async void, callers continue without waiting.
        /// </summary>
        private async void ResetPinEntry()
        {
            _inputPin = string.Empty;
            await Task.Delay(350);
            UpdatePinDots();
        }

        #endregion

        #region -- Overrides --

        /// <summary>
        /// Keeps the whole incoming parameter object as _forwardParameters so it travels back on
        /// close. Missing keys leave the matching fields unchanged, and the chosen state is then
        /// applied.
        /// </summary>
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            _forwardParameters = parameters;
            parameters.TryGetValue("pinCallback", out _pinCallback);
            parameters.TryGetValue("pinForwardingPage", out _forwardingPage);
            parameters?.TryGetValue("pinScreenState", out _screenState);
            parameters?.TryGetValue("pinScreenTitleState", out _screenTitleState);
            ExecuteStateTransition(_screenState);
            await base.InitializeAsync(parameters);
        }

        /// <summary>
        /// States without a case, such as PinCreated, keep the previous texts. The old ScreenState
        /// is pushed only on forward moves into the three pushing states, and every state except
        /// Initial records a screen view.
        /// </summary>
        private void ExecuteStateTransition(PinScreenState screenState, bool isPopping = false)
        {
            var lastSState = ScreenState;
            var shouldPush = false;
            switch (screenState)
            {
                case PinScreenState.Initial:
                    PresentingTitle = string.Empty;
                    PresentingText = string.Empty;
                    break;
                case PinScreenState.ForgotPin:
                    PresentingTitle = GetString("ForgotPinTitle");
                    PresentingText = GetString("ForgotPinText");
                    IsForgotButtonVisible = false;
                    shouldPush = true;
                    break;
                case PinScreenState.ResetPin:
                    PresentingTitle = GetString("ChangePinTitle");
                    PresentingText = GetString("ChangePinText");
                    IsForgotButtonVisible = true;
                    break;
                case PinScreenState.Challenge:
                    if (_screenTitleState == PinScreenState.RemovePIN)
                    {
                        PresentingTitle = GetString("ChangePinTitle");
                        PresentingText = GetString("ChangePinText");
                    }
                    else
                    {
                        PresentingTitle = GetString("WelcomeBack");
                        PresentingText = GetString("Type4DigitPinToAccess");
                    }
                    IsForgotButtonVisible = true;
                    break;
                case PinScreenState.CreatePin:
                    PresentingTitle = GetString("Choose4DigitPin");
                    PresentingText = GetString("DoNotRepeatTheSameDigit");
                    IsForgotButtonVisible = false;
                    shouldPush = true;
                    break;
                case PinScreenState.ConfirmPin:
                    PresentingTitle = GetString("ConfirmPin");
                    PresentingText = GetString("ReEnterPin");
                    IsForgotButtonVisible = false;
                    shouldPush = true;
                    break;
            }

            if (shouldPush && !isPopping)
            {
                backStack.Push(lastSState);
            }
            ScreenState = screenState;

            // SetProperty skips notification when the value is unchanged, so this forces bindings
            // to refresh when a state is re-entered.
            RaisePropertyChanged(nameof(ScreenState));

            if (screenState != PinScreenState.Initial)
            {
                SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), Page);
            }
        }

        /// <summary>
        /// Sends the hardware back through the same path as the back button and returns true, so
        /// default back navigation does not also run; the handler is not awaited.
        /// </summary>
        public override bool HandleBackButton()
        {
            BackButtonTapped();
            return true;
        }

        #endregion

        #region -- Private Methods --

        async Task<bool> ExecuteCallback(PinChallengeResult challengeResult)
        {
            if (challengeResult == PinChallengeResult.Success && _forwardingPage.IsNotEmpty())
            {
                var isMainNavigationPage = App.CurrentApp?.MainPage is MainNavigationPage;
                var hasModalPages = App.CurrentApp?.MainPage?.Navigation?.ModalStack?.Count() > 1;
                if (isMainNavigationPage && !hasModalPages)
                {
                    _forwardingPage = DeeplinkHandler.RemoveRootSchema(_forwardingPage);
                }

                var forwardingNavigation = NavigationService;
                if (!_forwardingPage.StartsWith("app:///", StringComparison.InvariantCultureIgnoreCase))
                {
                    await NavigationService?.GoBackAsync(_forwardParameters, true, true);
                    // the PIN page is closed: the relative page is reached from the main navigation page, as the menu does
                    forwardingNavigation = App.MasterNavigation ?? NavigationService;
                }

                // Strips PIN-only keys so the destination page receives only its own parameters.
                CleanPinParameters(out _forwardParameters);
                await forwardingNavigation?.NavigateAsync(_forwardingPage, _forwardParameters, false, true);
                return false;
            }

            if (challengeResult == PinChallengeResult.Canceled)
            {
                EventAggregator.GetEvent<SelectMenuItemEvent>().Publish(string.Empty);
            }

            // call this guy back
            if (_pinCallback != null)
                return await _pinCallback(challengeResult);

            // then return local success indicator
            return challengeResult == PinChallengeResult.Success || challengeResult == PinChallengeResult.Canceled;
        }

        /// <summary>
        /// Copies _forwardParameters, or an empty set, minus the five PIN keys. The caller passes
        /// the field itself as the out argument, so the original has to be captured before the new
        /// set is assigned.
        /// </summary>
        void CleanPinParameters(out INavigationParameters forwardParameters)
        {
            string[] pinParameters = {
                "pinChallengeResult", "pinCallback", "pinScreenState", "pinForwardingPage", "pinScreenTitleState"
            };

            var originalParameters = _forwardParameters ?? new NavigationParameters();
            forwardParameters = new NavigationParameters();
            forwardParameters.AddRange(originalParameters.Where(p => !pinParameters.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value));
        }

        /// <summary>
        /// If a snackbar was open, waits 350 ms after dismissing it so the new message does not
        /// overlap it.
        /// </summary>
        protected async Task DisplaySnackBar(string message, string acceptButtonKey)
        {
            if (SnackbarService.DismissSnackbar())
            {
                await Task.Delay(350);
            }

            base.DisplaySnackBar(message, acceptButtonKey);
        }
    }

    #endregion
}

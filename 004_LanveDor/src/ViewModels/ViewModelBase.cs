/*
 * Gives every view model shared, bindable state: a busy flag, a dirty flag and a title, each
 * raising change notification through Prism's SetProperty. It also holds the modal, error handling
 * and connectivity services handed in by derived constructors, reports the running platform and
 * looks up localized texts through ResourceHelper.
 */
using System;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.ErrorHandling;
using Prism.Mvvm;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    /// <summary>
    /// Base of every view model: busy and dirty state, title, platform, and the app's texts.
    /// </summary>
    public abstract class ViewModelBase : BindableBase
    {
        private bool isBusy;
        private bool isDirty;
        private string title;

        /// <summary>
        /// The parameterless constructor leaves ModalService, ErrorHandingService and
        /// ConnectivityService null, so a view model built this way must not use them.
        /// </summary>
        protected ViewModelBase()
        {
        }

        protected ViewModelBase(IModalService modalService, IErrorHandlingService errorHandlingService, IConnectivityService connectivityService)
        {
            ModalService = modalService;
            ErrorHandingService = errorHandlingService;
            ConnectivityService = connectivityService;
        }

        protected IModalService ModalService { get; }

        protected IErrorHandlingService ErrorHandingService { get; }

        protected IConnectivityService ConnectivityService { get; }

        public bool IsBusy
        {
            get => isBusy;
            set => SetProperty(ref isBusy, value);
        }

        public bool IsDirty
        {
            // the view model's own comparison with the original values (CheckIsDirty) when it has one, else the value last set
            get => CheckIsDirty();
            // The setter only stores the fallback flag; notification follows that stored field, so
            // setting the value it already holds raises no PropertyChanged.
            set => SetProperty(ref isDirty, value);
        }

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public bool IsAndroid => Device.RuntimePlatform == Device.Android;

        public bool IsiOS => Device.RuntimePlatform == Device.iOS;

        /// <summary>
        /// Derived view models override this to compare their current values with the original
        /// ones; the base just returns the last value set.
        /// </summary>
        protected virtual bool CheckIsDirty()
        {
            return isDirty;
        }

        public string GetString(string key, bool allCaps = false)
        {
            return ResourceHelper.GetString(key, allCaps);
        }

        public string GetFormattedString(string name, params object[] parameters)
        {
            return ResourceHelper.GetFormattedString(name, parameters);
        }

        /// <summary>
        /// Finds the date of that weekday within the coming seven days and formats it with the
        /// full-day-name pattern dddd, so the name follows the current culture.
        /// </summary>
        public string GetLocalizedDayOfWeekName(DayOfWeek day)
        {
            var today = DateTime.Today;
            // Days ahead are (target - today + 7) % 7, always 0 to 6: with today Wednesday (3) and
            // Monday (1) asked, (1 - 3 + 7) % 7 = 5; asking for Wednesday gives 0, today itself.
            return today.AddDays(((int)day - (int)today.DayOfWeek + 7) % 7).ToLocalizedString("dddd");
        }
    }
}

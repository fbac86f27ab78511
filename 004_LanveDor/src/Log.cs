/*
 * Static logging facade that forwards Debug, Info, Error and Trace calls to the ILoggingService
 * passed to Initialize. Before Initialize runs, Debug, Info and Trace do nothing. Error always
 * reports the exception to App Center Crashes first. For exceptions that are not Refit
 * ApiExceptions, it also sends an analytics event tagged with the current page and user.
 */
using System;
using System.Runtime.CompilerServices;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using Microsoft.AppCenter.Crashes;
using Prism.Common;
using Refit;
using Xamarin.Forms;

namespace LanveDor
{
    public static class Log
    {
        private static ILoggingService _loggingService;
        
        /// <summary>
        /// The service is stored before its own Initialize runs, so the field is set even if that
        /// call throws.
        /// </summary>
        public static void Initialize(ILoggingService loggingService)
        {
            _loggingService = loggingService;
            loggingService.Initialize();
        }

        public static void Debug(string message)
        {
            _loggingService?.Debug(message);
        }

        public static void Info(string message)
        {
            _loggingService?.Info(message);
        }

        public static void Error(Exception e)
        {
            // Crash reporting does not depend on the logging service, so it still runs before
            // Initialize.
            SendCrash(e);
            _loggingService?.Error(e);
        }

        private static void SendCrash(Exception e)
        {
            Crashes.TrackError(e);
            
            // Refit API failures go only to crash reporting and are not sent to analytics.
            if (!(e is ApiException))
            {
                SendAnalytics(e);
            }
        }

        private static void SendAnalytics(Exception ex)
        {
            // Stays "unknown" when there is no main page or when the current page's binding
            // context is not a NavigationAwareViewModelBase.
            var viewName = "unknown";

            try
            {
                if (Application.Current?.MainPage != null)
                {
                    var contextView = PageUtilities.GetCurrentPage(Application.Current.MainPage);
                    var contextViewModel = contextView?.BindingContext;

                    if (contextViewModel is ViewModels.NavigationAwareViewModelBase navigationAwareViewModel)
                    {
                        viewName = navigationAwareViewModel.Page;
                    }
                }

                var userProvider = App.CurrentApp.Resolve<IUserProvider>();
                
                var analytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
                
                // A RetryException is reported as Handled and everything else as Unhandled; a
                // missing user or id becomes an empty string through Convert.ToString.
                analytics.TrackError(Convert.ToString(userProvider?.CurrentUser?.OaeUserId), viewName, null, ex?.Message,  ex is RetryException ? ErrorType.Handled : ErrorType.Unhandled);
            }
            catch (Exception e)
            {
                // Analytics failures are only written to the console, so Error never throws from
                // this path.
                Console.WriteLine(e);
            }
        }

        public static void Trace(object caller, string message = null, object parameter = null, [CallerMemberName] string callerMember = "")
        {
            // The single parameter is wrapped in a one-element array, so a null parameter gives an
            // array holding null rather than a null array.
            Trace(caller, message, new[] { parameter }, callerMember);
        }

        public static void Trace(object caller, string message, object[] parameters, [CallerMemberName] string callerMember = "")
        {
            if (_loggingService != null)
            {
                var instanceMember = caller?.GetType().Name ?? string.Empty;
                // For example, a call from OnAppearing on a LoginViewModel instance logs
                // "LoginViewModel.OnAppearing started"; a null caller leaves the type part empty.
                _loggingService.Trace(instanceMember + "." + callerMember + " " + message, parameters);
            }
        }

        public static string GetTraceLog(int length = 5000)
        {
            // Needs Initialize to have run first, because nothing checks the field for null.
            return _loggingService.GetTraceLog(length);
        }
    }
}

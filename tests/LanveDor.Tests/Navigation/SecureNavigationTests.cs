/*
 * Builds a real App with a cut-down container and checks two navigation rules. A secured page
 * leads to the PIN page until the secure services are unlocked, and SafeNavigateAsync repeats a
 * navigation that throws. Interface dependencies come from Double<T>, a DispatchProxy that answers
 * named members and returns defaults for all the others. OnUiThread installs the UiThread
 * synchronization context on the calling thread and pumps it until the test's task completes, so
 * continuations posted during navigation run there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics.Measurements;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace LanveDor.Tests.Navigation
{
    /// <summary>
    /// The app's navigation rules: SecureNavigationService asks for the PIN before a secured page, and
    /// NavigationServiceExtensions.SafeNavigateAsync tries a failing navigation again.
    /// </summary>
    public class SecureNavigationTests
    {
        [Fact]
        public void SecuredPageAsksForThePinUntilUnlocked()
        {
            OnUiThread(async () =>
            {
                // The brand double answers only Name; every other IBrand member returns its
                // default.
                var app = new App(Double<IBrand>.With(("Name", "RendaDex")), new TestInitializer());
                await app.NavigateAsync("app:///StartPage");

                // The repository double says a PIN is set and there is no bypass, so navigating to
                // the secured page lands on the PIN page instead.
                await app.NavigateAsync("ProfilePage");

                var pinPage = Assert.IsType<PinEntryPage>(PageUtilities.GetCurrentPage(app.MainPage));
                // The PIN page receives the page it should forward to once the PIN is verified,
                // and the verification state it opens in.
                Assert.Equal("ProfilePage", pinPage.Parameters.GetValue<string>("pinForwardingPage"));
                Assert.Equal(PinScreenState.Verification, pinPage.Parameters.GetValue<PinScreenState>("pinScreenState"));

                // what the PIN page does once the PIN is right
                var secureServices = app.Container.Resolve<INavigationService>("PageNavigationService").GetSecureServices();
                // Once unlocked, the next navigation to the secured page goes through without the
                // PIN.
                secureServices.Unlock();
                try
                {
                    await app.NavigateAsync("ProfilePage");
                    Assert.IsType<ProfilePage>(PageUtilities.GetCurrentPage(app.MainPage));
                }
                finally
                {
                    // Locking again in finally restores the locked state even when the assertion
                    // fails.
                    secureServices.Lock();
                }
            });
        }

        [Fact]
        public void FailedNavigationIsTriedAgain()
        {
            var attempts = 0;
            // The double's NavigateAsync counts every call in attempts; the first two calls throw
            // and the third returns a successful result.
            var navigationService = Double<INavigationService>.With(("NavigateAsync", new Func<object[], object>(args =>
            {
                if (++attempts < 3)
                    throw new InvalidOperationException("the navigation stack is busy");
                return Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
            })));

            OnUiThread(() => navigationService.SafeNavigateAsync("ProfilePage"));

            // Exactly three calls: fewer would mean it gave up early, and more would mean it kept
            // navigating after the success.
            Assert.Equal(3, attempts);
        }

        /// <summary>Runs the action on the stand-in UI thread (this one) until it ends.</summary>
        static void OnUiThread(Func<Task> action)
        {
            // The caller's context is kept so it can be restored, whatever the action does.
            var previous = SynchronizationContext.Current;
            UiThread.InstallSynchronizationContext();
            try
            {
                // The action starts on the installed context, so its awaits post their
                // continuations there.
                var task = action();
                // Pump runs posted work until the task completes, and returns false if 20 seconds
                // pass first.
                Assert.True(UiThread.Pump(() => task.IsCompleted, TimeSpan.FromSeconds(20)), "timed out");
                // GetResult rethrows the task's own exception, so a failed assertion inside the
                // lambda fails the test as itself.
                task.GetAwaiter().GetResult();
            }
            finally
            {
                // Restoring the context keeps the UiThread context from leaking into later code on
                // this thread.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>What a platform head registers, cut down to the services the navigation service needs.</summary>
        class TestInitializer : IExtendedPlatformInitializer
        {
            public void RegisterTypes(IContainerRegistry containerRegistry)
            {
                containerRegistry.RegisterInstance(Double<ILoggingService>.With());
                containerRegistry.RegisterInstance(Double<INavigationDurationMeasurement>.With());
                // Property getters are answered by name without the get_ prefix, so this is what
                // CurrentUser returns.
                containerRegistry.RegisterInstance(Double<IUserProvider>.With(("CurrentUser", new User { LastFourSSN = "1234" })));
                // IsPinSet true together with GetPinBypass false makes a PIN required for secured
                // pages.
                containerRegistry.RegisterInstance(Double<ISecurityRepository>.With(("IsPinSet", Task.FromResult(true)), ("GetPinBypass", Task.FromResult(false))));
                // Registered under the name PageNavigationService, which the test resolves to
                // reach the secure services.
                containerRegistry.Register(typeof(INavigationService), typeof(SecureNavigationService), "PageNavigationService");
                containerRegistry.RegisterForNavigation<StartPage>();
                containerRegistry.RegisterForNavigation<ProfilePage>();
                containerRegistry.RegisterForNavigation<PinEntryPage>();
            }

            public Version GetAppVersion() => new Version(1, 0);

            public Size GetDeviceBounds() => new Size(360, 640);

            public Size GetStatusBarSize() => new Size(360, 24);

            public double GetScreenDensity() => 2;
        }

        class StartPage : ContentPage
        {
        }

        class ProfilePage : ContentPage
        {
        }

        /// <summary>Keeps the parameters it is opened with.</summary>
        class PinEntryPage : ContentPage, IInitialize
        {
            /// <summary>
            /// Filled in by Initialize when the page is navigated to, so the test can read what it
            /// was opened with.
            /// </summary>
            public INavigationParameters Parameters { get; private set; }

            public void Initialize(INavigationParameters parameters) => Parameters = parameters;
        }
    }

    /// <summary>An interface double: the named members answer the given value (or run the given function on the
    /// arguments); every other member returns a default (a completed task for async members).</summary>
    public class Double<T> : DispatchProxy where T : class
    {
        /// <summary>
        /// Maps member names to answers; it is set once by With, right after the proxy is created.
        /// </summary>
        Dictionary<string, object> answers;

        public static T With(params (string Member, object Answer)[] answers)
        {
            // Create returns the proxy typed as T; the object behind it is a Double<T>, so it is
            // cast through object to set its answers.
            var proxy = Create<T, Double<T>>();
            ((Double<T>)(object)proxy).answers = answers.ToDictionary(a => a.Member, a => a.Answer);
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // A getter such as get_CurrentUser is looked up as CurrentUser; any other method keeps
            // its own name.
            var name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
            // A Func answer is called with the raw arguments on every call; any other answer is
            // returned as it is.
            if (answers.TryGetValue(name, out var answer))
                return answer is Func<object[], object> function ? function(args) : answer;
            var type = method.ReturnType;
            if (type == typeof(Task))
                return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                // For example, Task<bool> gives a completed Task.FromResult(false), and Task<User>
                // gives a completed task with null.
                var result = type.GenericTypeArguments[0];
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result)
                    .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
            }
            // void and reference types give null; value types give their default through
            // Activator.
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}

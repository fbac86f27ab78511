using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using LanveDor;
using LanveDor.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor.Tests.Views
{
    public class PagesLoadTests
    {
        [Fact]
        public void EveryRegisteredPageIsCreatedWithItsViewModelAndItsXaml()
        {
            System.Environment.SetEnvironmentVariable("LANVEDOR_DATA_DIR", Directory.CreateTempSubdirectory("lanvedor-pages").FullName);
            var brand = NullObject.Create<IBrand>();
            var app = new App(brand, new TestPlatformInitializer(brand));

            var pageTypes = typeof(App).Assembly.GetTypes()
                .Where(t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract)
                .Where(t => PageNavigationRegistry.GetPageType(PageNavigationRegistry.GetPageName(t)) == t)
                .ToList();
            Assert.Equal(50, pageTypes.Count);

            foreach (var pageType in pageTypes)
            {
                var name = PageNavigationRegistry.GetPageName(pageType);
                var page = (Page)app.Container.Resolve(typeof(object), name);
                if (ViewModelLocator.GetAutowireViewModel(page) == null)
                    ViewModelLocator.SetAutowireViewModel(page, true);

                Assert.NotNull(page.BindingContext);
                Assert.Equal(pageType.Name + "ViewModel", page.BindingContext.GetType().Name);
            }
        }

        /// <summary>The app's platform initializer with do-nothing platform services (the Android ones come with part 005).</summary>
        class TestPlatformInitializer : PlatformInitializer, IExtendedPlatformInitializer
        {
            static readonly string[] NativeServices =
            {
                "LanveDor.Environment.IAddToCalendarTask", "LanveDor.Environment.IAlertDialogHelper", "LanveDor.Environment.IApplicationManager",
                "LanveDor.Environment.IBrowser", "LanveDor.Environment.IKeyboardAssist", "LanveDor.Environment.IOpenMapTask",
                "LanveDor.Environment.IPermissions", "LanveDor.Environment.IPhoneCallTask", "LanveDor.Environment.IPlatformTasks",
                "LanveDor.Environment.IShareTask", "LanveDor.Environment.IPlatform", "LanveDor.Services.IClipboardService",
                "LanveDor.Services.ICrashLogService", "LanveDor.Services.IDeviceInfoService", "LanveDor.Services.ILocalMessageCenterService",
                "LanveDor.Services.ILocalNotificationService", "LanveDor.Services.ILoggingService", "LanveDor.Services.IMessageCenterService",
                "LanveDor.Services.IOverlayNavigationService", "LanveDor.Services.IUXCamService", "LanveDor.Services.Analytics.IFirebaseAnalyticsService",
            };

            public TestPlatformInitializer(IBrand brand) : base(brand) { }

            protected override void RegisterNativeTypes()
            {
                foreach (var type in NativeServices.Select(n => typeof(App).Assembly.GetType(n, true)))
                    ContainerRegistry.RegisterInstance(type, NullObject.Create(type));
            }

            public Version GetAppVersion() => new Version(1, 0);
            public Size GetDeviceBounds() => new Size(411, 891);
            public Size GetStatusBarSize() => new Size(411, 24);
            public double GetScreenDensity() => 2.625;
        }

        /// <summary>An object of any interface whose members do nothing: empty strings, default values, finished tasks, null objects.</summary>
        public class NullObject : DispatchProxy
        {
            public static T Create<T>() => (T)Create(typeof(T));

            public static object Create(Type type) =>
                typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create), 2, Type.EmptyTypes).MakeGenericMethod(type, typeof(NullObject)).Invoke(null, null);

            protected override object Invoke(MethodInfo method, object[] args) => Default(method.ReturnType);

            static object Default(Type type)
            {
                if (type == typeof(void)) return null;
                if (type == typeof(string)) return string.Empty;
                if (type == typeof(Task)) return Task.CompletedTask;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GetGenericArguments()[0])
                        .Invoke(null, new[] { Default(type.GetGenericArguments()[0]) });
                if (type.IsValueType) return Activator.CreateInstance(type);
                if (type.IsInterface && !type.IsGenericType) return Create(type);
                return type.GetConstructor(Type.EmptyTypes) != null && !type.IsAbstract ? Activator.CreateInstance(type) : null;
            }
        }
    }
}

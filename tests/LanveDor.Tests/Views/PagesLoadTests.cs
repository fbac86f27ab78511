/*
 * Signs in on the phone harness, waits for the home screen, then runs LoadEveryPage inside the
 * app. Every registered page is resolved by name from the app's container and must end up with a
 * binding context whose type is named after the page plus "ViewModel".
 */
using System.Linq;
using LanveDor.Tests.Phone;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.DryIoc;
using Xamarin.Forms;

namespace LanveDor.Tests.Views
{
    public class PagesLoadTests
    {
        [Fact]
        public void EveryRegisteredPageIsCreatedWithItsViewModelAndItsXaml()
        {
            using var phone = new PhoneHarness("RendaDex");
            phone.SignIn();
            phone.WaitFor("== Home ==");

            // The app is expected to register exactly 50 pages.
            Assert.Equal(50, (int)phone.RunInPhone(typeof(PagesLoadTests), nameof(LoadEveryPage)));
        }

        // Inside the signed-in app: each page PlatformInitializer registers, made by the app's own container.
        static int LoadEveryPage()
        {
            var app = (PrismApplication)Application.Current;
            // Keeps only concrete Page types whose registered name maps back to the same type,
            // which excludes unregistered pages.
            var pageTypes = typeof(App).Assembly.GetTypes()
                .Where(t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract)
                .Where(t => PageNavigationRegistry.GetPageType(PageNavigationRegistry.GetPageName(t)) == t)
                .ToList();

            foreach (var pageType in pageTypes)
            {
                var name = PageNavigationRegistry.GetPageName(pageType);
                // Resolved under its registered navigation name, with object as the service type.
                var page = (Page)app.Container.Resolve(typeof(object), name);
                // Autowire is switched on only where the page left it unset; turning it on makes
                // ViewModelLocator assign the binding context.
                if (ViewModelLocator.GetAutowireViewModel(page) == null)
                    ViewModelLocator.SetAutowireViewModel(page, true);

                Assert.NotNull(page.BindingContext);
                Assert.Equal(pageType.Name + "ViewModel", page.BindingContext.GetType().Name);
            }
            return pageTypes.Count;
        }
    }
}

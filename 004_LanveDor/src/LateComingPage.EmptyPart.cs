using LanveDor.Logger.Abstraction;
using LanveDor.Utils;
using LanveDor.Views;
using Prism.Navigation;
using Segment;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlFilePath("Views/LateComingPage.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LateComingPage : BasePage, INavigationAware, INavigatedAware
    {
    }
}

using LanveDor.Common;
using LanveDor.Common.Automation;
using LanveDor.Controls.Effects;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfSchedulingPage : Views.BasePage, Prism.Navigation.INavigationAware
    {

    }
}

using System.Reactive;

using LanveDor.Api;
using LanveDor.Validators;
using LanveDor.ViewModels;

using Prism.Common;
using Prism.Navigation;
using Prism.Services;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditProfilePage : BasePage
    {
    }
}

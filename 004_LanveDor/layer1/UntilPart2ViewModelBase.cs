// Until part 2: stands in for NavigationAwareViewModelBase (Log names the current page's view model by its Page);
// delete this file when the view models are built.
namespace LanveDor.ViewModels
{
    public abstract class NavigationAwareViewModelBase : ViewModelBase
    {
        public virtual string Page => null;
    }
}

/*
 * Lets a view model react to the back button and return a bool result.
 */
namespace LanveDor.ViewModels
{
    public interface IBackButtonAware 
    {
        bool HandleBackButton();
    }
}

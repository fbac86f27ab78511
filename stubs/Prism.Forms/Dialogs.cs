// Stand-in for Prism.Forms' Prism.Services.IPageDialogService / PageDialogService.
// Like Prism, it shows the dialogs through Application.Current.MainPage.DisplayAlert / DisplayActionSheet, so the
// phone screen and tests see and answer them on the same hook as the app's own DisplayAlert calls: the Xamarin.Forms
// stand-in's MessagingCenter signals Page.AlertSignalName (AlertArguments) and Page.ActionSheetSignalName
// (ActionSheetArguments), answered with args.SetResult(...).
using System.Threading.Tasks;
using Prism.Common;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);
        /// <summary>
        /// Prism's interface also has a DisplayActionSheetAsync(title, params IActionSheetButton[])
        /// overload, which this stub lacks.
        /// </summary>
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    public class PageDialogService : IPageDialogService
    {
        readonly IApplicationProvider applicationProvider;

        public PageDialogService(IApplicationProvider applicationProvider)
        {
            this.applicationProvider = applicationProvider;
        }

        public Task DisplayAlertAsync(string title, string message, string cancelButton) =>
            applicationProvider.MainPage.DisplayAlert(title, message, cancelButton);

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton) =>
            applicationProvider.MainPage.DisplayAlert(title, message, acceptButton, cancelButton);

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons) =>
            applicationProvider.MainPage.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);
    }
}

using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.ErrorHandling;
using Prism.Navigation;

namespace LanveDor.ViewModels.Modals
{
    /// <summary>
    /// Base of the view models of the modals shown by <see cref="ModalService.PushModalPage{TModalPage}"/>:
    /// the screen it was opened from, closing, and the parameters it is pushed with.
    /// </summary>
    public abstract class BaseBottomModalViewModel : ViewModelBase, IInitializeAsync
    {
        private string currentPage;

        protected BaseBottomModalViewModel(IModalService modalService, IErrorHandlingService errorHandlingService, IConnectivityService connectivityService)
            : base(modalService, errorHandlingService, connectivityService)
        {
            // CloseModal is virtual, so this command runs a derived override.
            CloseModalCommand = new ThrottledCommand(CloseModal);
        }

        /// <summary>
        /// The screen the modal was opened from (for analytics).
        /// </summary>
        public string CurrentPage
        {
            get => currentPage;
            set => SetProperty(ref currentPage, value);
        }

        public ICommand CloseModalCommand { get; }

        /// <summary>
        /// Does nothing by default. Derived modals read their parameters here and then call the
        /// base.
        /// </summary>
        public virtual Task InitializeAsync(INavigationParameters parameters)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Overrides do their own clean-up first and then call the base to pop the modal.
        /// </summary>
        protected virtual Task CloseModal()
        {
            return ModalService.PopModalPage();
        }
    }
}

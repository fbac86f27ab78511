namespace LanveDor {
    using Xamarin.Forms;
    using LanveDor.Extensions;
    
    
    public partial class InterviewCancellationReasonPage : global::LanveDor.Views.BasePage {
        
        public InterviewCancellationReasonPage() {
            this.InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            ApplySafeAreas();
        }
        
        private void ApplySafeAreas()
        {
            topBar.ApplySafeArea(LanveDor.Extensions.UiExtensions.Direction.Top, false, true);
            parentLayout.ApplySafeArea(LanveDor.Extensions.UiExtensions.Direction.Bottom, false, false);
        }
    }
}

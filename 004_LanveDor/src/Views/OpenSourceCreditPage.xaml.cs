/*
 * Code-behind whose only work is loading the page's layout from its XAML.
 */
namespace LanveDor.Views
{
    public partial class OpenSourceCreditPage : BasePage
    {
        public OpenSourceCreditPage()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind that only loads the layout declared in the page's XAML.
 */
namespace LanveDor.Views
{
    public partial class MyInfoPage : BasePage
    {
        public MyInfoPage()
        {
            InitializeComponent();
        }
    }
}

/*
 * Page code-behind that loads its XAML layout and immediately clears any list selection the user
 * makes.
 */
namespace LanveDor.Views
{
    public partial class MyActivityPage : BasePage
    {
        public MyActivityPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assumes sender is a ListView; nulling SelectedItem lets the same row be selected again
        /// later.
        /// </summary>
        public void OnItemSelected(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            ((Xamarin.Forms.ListView) sender).SelectedItem = null;
        }
    }
}

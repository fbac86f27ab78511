/*
 * Code-behind for a Xamarin.Forms page; its constructor loads the XAML-declared layout.
 */
using Xamarin.Forms;

namespace LanveDor.Views
{
    public partial class CacheContentPage : ContentPage
    {
        public CacheContentPage()
        {
            InitializeComponent();
        }
    }
}

/*
 * A list cell whose views come from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    public partial class ReasonListCell : ViewCell
    {
        public ReasonListCell()
        {
            // Must run before any XAML-named element is used.
            InitializeComponent();
        }
    }
}

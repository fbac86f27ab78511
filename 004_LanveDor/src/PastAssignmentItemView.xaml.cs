/*
 * A list cell whose content comes entirely from its paired XAML markup.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public partial class PastAssignmentItemView : ViewCell
    {
        public PastAssignmentItemView()
        {
            // Builds the XAML-declared children; named elements are null before this runs.
            InitializeComponent();
        }
    }
}

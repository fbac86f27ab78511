/*
 * Grid view whose children are built from its paired XAML markup.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public partial class PaymentCell : Grid
    {
        public PaymentCell()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}

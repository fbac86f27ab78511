/*
 * Xamarin.Forms page whose Clear event handler resets the Picker sharing the sender's grid row to
 * no selection.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeepLinkBuilderPage : ContentPage
    {
        public DeepLinkBuilderPage()
        {
            InitializeComponent();
        }

        public void Clear(object sender, EventArgs args)
        {
            // Takes the first grid child in the sender's row at column 1; if that child is not a
            // Picker, the as cast yields null and nothing is cleared.
            var picker = grid.Children.FirstOrDefault(c => Grid.GetRow(c) == Grid.GetRow(sender as BindableObject) && Grid.GetColumn(c) == 1) as Picker;
            if (picker != null)
            {
                picker.SelectedItem = null;
            }
        }
    }
}

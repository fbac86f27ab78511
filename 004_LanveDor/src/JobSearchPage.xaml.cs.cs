/*
 * A page with a 40%-opaque black backdrop that removes itself from the modal stack when tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    public partial class JobSearchPage : ContentPage
    {
        public JobSearchPage()
        {
            InitializeComponent();

            // Alpha 0.4 leaves the page underneath partly visible.
            BackgroundColor = Color.FromRgba(00, 00, 00, 0.4);
        }
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Pops the top modal page without awaiting the returned task.
            Navigation.PopModalAsync();
        }
    }
}

/*
 * Code-behind for a content view whose constructor loads its XAML-declared layout.
 */
using LanveDor.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    public partial class SurveyRatingTileView : ContentView
    {
        public SurveyRatingTileView() => InitializeComponent();
    }
}

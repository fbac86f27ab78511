/*
 * Partial code-behind whose constructor builds the view from its paired XAML markup.
 */
using Xamarin.Forms.Xaml;


namespace LanveDor
{
    [XamlFilePath("Controls/ResourcesListItem.xaml")]
    public partial class ResourcesListItem 
    {
        public ResourcesListItem()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.Common;

namespace LanveDor.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Assignments : BasePage
	{
		public Assignments()
		{
			// Builds the controls declared in the paired XAML markup.
			InitializeComponent();
		}
	}
}

/*
 * Page whose layout comes from Views/FavoritesPage.xaml, loaded on construction.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
	[XamlFilePath("Views/FavoritesPage.xaml")]
	public partial class FavoritesPage : LanveDor.Views.BasePage
	{
		public FavoritesPage ()
		{
			// Builds the XAML-declared elements; use named elements only after this call.
			InitializeComponent ();
		}
	}
}

namespace LanveDor.ViewModels
{
	using LanveDor.Services.Models;

	/// <summary>
	/// Defines the <see cref="LanguageListCellViewModel" />
	/// </summary>
	public class LanguageListCellViewModel : SelectableListCellViewModel<Language>
	{
		/// <summary>
		/// Gets the Text
		/// </summary>
		public override string Text => this.Item.Name;
	}
}

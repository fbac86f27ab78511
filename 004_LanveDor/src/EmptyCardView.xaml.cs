/*
 * Card view that passes each non-null command bound to CallCommand on to the CallButton declared
 * in its XAML, so the binding drives that button's action.
 */
using LanveDor.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EmptyCardView : StackLayout
	{
		public EmptyCardView()
		{
			// InitializeComponent builds CallButton from the XAML, and the change handler uses
			// that button.
			InitializeComponent();
		}

		public static readonly BindableProperty CallCommandProperty =
			BindableProperty.Create(
				propertyName: nameof(CallCommand),
				returnType:typeof(Prism.Commands.DelegateCommand),
				declaringType:typeof(Prism.Commands.DelegateCommand),
				defaultValue: null,
				defaultBindingMode: BindingMode.OneWay,
				propertyChanged: OnCallCommandChanged);

		public Prism.Commands.DelegateCommand CallCommand
		{
			get { return (Prism.Commands.DelegateCommand) GetValue(CallCommandProperty); }
			set { SetValue(CallCommandProperty, value); }
		}

		static void OnCallCommandChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// On a null value the handler returns early, so the button keeps its previous command
			// instead of being cleared.
			if (newValue == null)
			{
				return;
			}

			var myView = bindable as EmptyCardView;
			var actualValue = (Prism.Commands.DelegateCommand) newValue;
			myView.CallButton.Command = actualValue;
		}
	}
}

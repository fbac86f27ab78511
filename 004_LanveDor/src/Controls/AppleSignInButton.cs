/*
 * A button that paints itself in one of three fixed color schemes and, when clicked, raises its
 * own SignIn event and then runs any bound Command with its CommandParameter. Setting ButtonStyle
 * repaints at once, and Dispose removes the click handler the constructor attaches.
 */
using System;

namespace LanveDor.Controls
{
	public enum AppleSignInButtonStyle
    {
		White,
		WhiteOutline,
		Black
    }

	public class AppleSignInButton : StateButton
    {
		public AppleSignInButton()
		{
			this.Clicked += AppleSignInButton_Clicked;

			BorderWidth = 1d;

			// buttonStyle still holds its default, the first member White, so a new button starts
			// with a white background and a white border until ButtonStyle is set.
			ApplyStyle();
		}

		void ApplyStyle()
		{
			switch (ButtonStyle)
            {
				case AppleSignInButtonStyle.Black:
					this.BackgroundColor = Xamarin.Forms.Color.Black;
					this.TextColor = Xamarin.Forms.Color.White;
					this.BorderColor = Xamarin.Forms.Color.Black;
					break;
				case AppleSignInButtonStyle.White:
					this.BackgroundColor = Xamarin.Forms.Color.White;
					this.TextColor = Xamarin.Forms.Color.Black;
					this.BorderColor = Xamarin.Forms.Color.White;
					break;
				// Differs from White only in the black border.
				case AppleSignInButtonStyle.WhiteOutline:
					this.BackgroundColor = Xamarin.Forms.Color.White;
					this.TextColor = Xamarin.Forms.Color.Black;
					this.BorderColor = Xamarin.Forms.Color.Black;
					break;
            }
		}

		AppleSignInButtonStyle buttonStyle;

		public AppleSignInButtonStyle ButtonStyle
		{
			get { return buttonStyle; }
			set { buttonStyle = value; ApplyStyle(); }
		}

		void AppleSignInButton_Clicked(object sender, EventArgs e)
		{
			this.SignIn?.Invoke(sender, e);
			// SignIn listeners run before the Command, and either one is skipped when null.
			this.Command?.Execute(this.CommandParameter);
		}

		public event EventHandler SignIn;

		/// <summary>
		/// Raises SignIn without a click, so unlike a click it does not execute Command.
		/// </summary>
		public void InvokeSignInEvent(object sender, System.EventArgs e)
        {
			this.SignIn?.Invoke(sender, e);
		}

		public void Dispose()
        {
			this.Clicked -= AppleSignInButton_Clicked;
        }
	}
}

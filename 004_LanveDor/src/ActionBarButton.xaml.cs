/*
 * A tappable grid that shrinks and dims its button, then restores it, when tapped, and ignores
 * further taps until that animation ends; it exposes bindable image path and command properties.
 */
using System;
using System.Windows.Input;
using LanveDor.Extensions;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor;

public partial class ActionBarButton : Grid
{
	public static readonly BindableProperty ImagePathProperty = BindableProperty.Create("ImagePath", typeof(string), typeof(ActionBarButton));

	public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(ActionBarButton));

	private const uint TRANSITION_LENGTH = 300u;

	/// <summary>
	/// Set for the whole tap animation so overlapping taps are dropped; it is cleared in finally
	/// even if an animation throws.
	/// </summary>
	private bool isAnimating;

	public string ImagePath
	{
		get
		{
			return (string)GetValue(ImagePathProperty);
		}
		set
		{
			SetValue(ImagePathProperty, value);
		}
	}

	public ICommand Command
	{
		get
		{
			return (ICommand)GetValue(CommandProperty);
		}
		set
		{
			SetValue(CommandProperty, value);
		}
	}

	public ActionBarButton()
	{
		InitializeComponent();
	}

	protected async void OnTapped(object sender, EventArgs e)
	{
		if (!isAnimating)
		{
			isAnimating = true;
			try
			{
				// Scaling is not awaited, so it runs alongside the fade, and awaiting the fade
				// paces each 300 ms phase.
				button.SafeScaleTo(0.875, 300u, Easing.SinInOut);
				await button.SafeFadeTo(0.8, 300u, Easing.SinInOut);
				button.SafeScaleTo(1.0, 300u, Easing.SinInOut);
				await button.SafeFadeTo(1.0, 300u, Easing.SinInOut);
			}
			catch (Exception ex)
			{
				Log.Error(ex);
			}
			finally
			{
				isAnimating = false;
			}
		}
	}
}

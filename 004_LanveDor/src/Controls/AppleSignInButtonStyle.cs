/*
 * Three styles for an Apple sign-in button. Black is the zero default.
 */
namespace LanveDor.Controls
{
    public enum AppleSignInButtonStyle
    {
        Black,
        White,
        WhiteOutline
    }
}

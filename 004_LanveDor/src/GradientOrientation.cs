/*
 * The two directions a gradient can run: vertical or horizontal.
 */
namespace LanveDor
{
    public enum GradientOrientation
    {
        Vertical,
        Horizontal
    }
}

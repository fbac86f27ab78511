/*
 * Return key choices for text entry. An unset value of zero is Default.
 */
namespace LanveDor.Common
{
    public enum ReturnKeyType
    {
        Default,
        Next,
        Done
    }
}

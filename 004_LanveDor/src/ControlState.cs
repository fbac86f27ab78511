namespace LanveDor
{
    /// <summary>
    /// States a control can be drawn in, numbered from 0 in declaration order.
    /// </summary>
    public enum ControlState
    {
        Normal,
        Pressed,
        Disable,
        Disabled
    }
}

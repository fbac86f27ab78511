/*
 * Pairs a menu StateButton with whether a separator is drawn.
 */
using LanveDor.Common;
namespace LanveDor
{
    public class MenuButton
    {
        public bool HasSeparator { get; set; }

        public StateButton Button { get; set; }
    }
}

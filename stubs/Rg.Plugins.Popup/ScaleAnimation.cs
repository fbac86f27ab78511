// Stands in for Rg.Plugins.Popup's ScaleAnimation: the settings of a popup's scale-in/scale-out animation; nothing is animated.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions { None, Top, Center, Bottom, Left, Right }
}

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Lacks the library's Preparing, Disposing, Appearing and Disappearing methods, as this stub's
    /// IPopupAnimation declares none.
    /// </summary>
    public class ScaleAnimation : Rg.Plugins.Popup.Contracts.IPopupAnimation
    {
        public uint DurationIn { get; set; } = 200;
        public uint DurationOut { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.Linear;
        public Easing EasingOut { get; set; } = Easing.Linear;
        public bool HasBackgroundAnimation { get; set; } = true;
        public Rg.Plugins.Popup.Enums.MoveAnimationOptions PositionIn { get; set; } = Rg.Plugins.Popup.Enums.MoveAnimationOptions.Center;
        public Rg.Plugins.Popup.Enums.MoveAnimationOptions PositionOut { get; set; } = Rg.Plugins.Popup.Enums.MoveAnimationOptions.Center;
        public double ScaleIn { get; set; } = 0.8;
        public double ScaleOut { get; set; } = 0.8;
    }
}

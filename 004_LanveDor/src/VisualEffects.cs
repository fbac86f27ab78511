/*
 * Declares attached properties for rounded corners, corner masking and line spacing, each with a
 * static Get and Set pair. Changing the corner radius attaches a RoundCornerEffect to the view,
 * and changing the line spacing attaches a LineSpacingEffect. Each effect is added only when the
 * None check finds none already present, so repeated changes do not stack effects.
 * RoundCornerMaskToBounds has no change callback, so it only stores a value on the view and
 * attaches nothing.
 */
using LanveDor.Extensions;
using LanveDor.Controls.Effects;

using Xamarin.Forms;

namespace LanveDor
{
    public static class VisualEffects
    {
        /// <summary>
        /// Defaults to the -1 sentinel. Xamarin.Forms does not raise propertyChanged for the
        /// default value, so a view whose radius is never set gets no RoundCornerEffect.
        /// </summary>
        public static readonly BindableProperty RoundCornerRadiusProperty =
            BindableProperty.Create("RoundCornerRadius",
                                    typeof(double),
                                    typeof(VisualEffects),
                                    CORNER_RADIUS_NOT_SET_VALUE,
                                    propertyChanged: OnRoundCornerRadiusChanged);

        /// <summary>
        /// Marks a radius that was never assigned. Setting -1 explicitly still reaches the callback
        /// as a double and attaches the effect.
        /// </summary>
        public const double CORNER_RADIUS_NOT_SET_VALUE = -1;

        public static double GetRoundCornerRadius(BindableObject view) =>
            (double)view.GetValue(RoundCornerRadiusProperty);

        public static void SetRoundCornerRadius(BindableObject view, double value) =>
            view.SetValue(RoundCornerRadiusProperty, value);


        /// <summary>
        /// Defaults to true and has no propertyChanged callback. Setting it alone never adds a
        /// RoundCornerEffect to the view.
        /// </summary>
        public static readonly BindableProperty RoundCornerMaskToBoundsProperty =
            BindableProperty.Create("RoundCornerMaskToBounds",
                                    typeof(bool),
                                    typeof(VisualEffects),
                                    defaultValue: true);

        public static bool GetRoundCornerMaskToBounds(BindableObject view) =>
            (bool)view.GetValue(RoundCornerMaskToBoundsProperty);

        public static void SetRoundCornerMaskToBounds(BindableObject view, bool value) =>
            view.SetValue(RoundCornerMaskToBoundsProperty, value);


        /// <summary>
        /// The default is written as 0.0 so that it matches the declared double type.
        /// BindableProperty.Create rejects a default value whose type does not match the property
        /// type.
        /// </summary>
        public static readonly BindableProperty LineSpacingProperty =
            BindableProperty.Create("LineSpacing",
                                    typeof(double),
                                    typeof(VisualEffects),
                                    defaultValue: 0.0,
                                    propertyChanged: OnLineSpacingChanged);

        public static double GetLineSpacing(BindableObject view) =>
            (double)view.GetValue(LineSpacingProperty);

        public static void SetLineSpacing(BindableObject view, double value) =>
            view.SetValue(LineSpacingProperty, value);

        #region Private Methods

        static void OnRoundCornerRadiusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            View view = bindable as View;

            // For example, SetRoundCornerRadius(label, 8.0) passes 8.0, which is a double. The
            // label is a View, so execution continues to the None check and adds one
            // RoundCornerEffect.
            if (newValue is not double || view is null) return;

            if (view.Effects.None(x => x is RoundCornerEffect))
            {
                view.Effects.Add(new RoundCornerEffect());
            }
        }

        static void OnLineSpacingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            View view = bindable as View;

            // Follows the same guard as the radius callback. A non-View bindable such as a cell
            // returns here without any effect being added.
            if (newValue is not double || view is null) return;

            if (view.Effects.None(x => x is LineSpacingEffect))
            {
                view.Effects.Add(new LineSpacingEffect());
            }
        }
        #endregion
    }
}

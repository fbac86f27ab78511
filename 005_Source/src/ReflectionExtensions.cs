/*
 * Reads a field, public or not, by name from a bindable object's runtime type through reflection
 * and casts it to T. An unknown name yields null, while a value of another type throws
 * InvalidCastException.
 */
using System.Reflection;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidColor = Android.Graphics.Color;
using AndroidTextView = Android.Widget.TextView;

namespace LanveDor.Droid 
{
    public static class ReflectionExtensions
    {
        public static T GetInternalField<T>(this BindableObject element, string propertyKeyName)
            where T : class
        {
            return (T)element.GetType()
                .GetField(propertyKeyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                ?.GetValue(element);
        }
    }
}

/*
 * Android renderer for StateButton that keeps the element's State and IsEnabled in step and copies
 * its layout and accessibility settings to the native button. When a new element is attached, it
 * reconciles the two flags, sets the minimum width, refreshes the state, sets gravity from the
 * content alignments and builds a content description. Later property changes re-run only the
 * matching piece.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using LanveDor;
using LanveDor.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidButton = Android.Widget.Button;

[assembly: ExportRenderer(typeof(StateButton), typeof(StateButtonRenderer))]
namespace LanveDor.Droid
{
    public class StateButtonRenderer : DefaultButtonRenderer, Android.Views.View.IOnAttachStateChangeListener
    {   
        public StateButtonRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Re-typed view of the base element; it is null when the element is not a StateButton.
        /// </summary>
        protected StateButton Element => base.Element as StateButton;
		
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) 
        { 
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == StateButton.StateProperty.PropertyName 
                || e.PropertyName == StateButton.NormalImageProperty.PropertyName
                || e.PropertyName == StateButton.NormalTextColorProperty.PropertyName)
            {
                Element.UpdateState();
                // Disable turns IsEnabled off and any other state turns it on. That change
                // re-enters this method through the IsEnabled branch, which sets State to the same
                // value again.
                Element.IsEnabled = Element.State != ControlState.Disable;
            }
            else if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                Element.State = Element.IsEnabled ? ControlState.Normal : ControlState.Disable;
            }
            else if (e.PropertyName == Xamarin.Forms.Button.ImageProperty.PropertyName)
            {
                // Spacing is in device-independent units, so ToPixels scales it; 8 at density 2
                // gives 16 pixels.
                Control.CompoundDrawablePadding = (int)Context.ToPixels((float)Element.ContentLayout.Spacing);
            }
            else if (e.PropertyName == VisualElement.MinimumWidthRequestProperty.PropertyName)
            {
                SetMinWidth();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // IsEnabled wins: a disabled element is forced into Disable, and an enabled
                // element whose state is Disable is switched off.
                if (!Element.IsEnabled)
                {
                    Element.State = ControlState.Disable;
                }
                else if (Element.State == ControlState.Disable)
                {
                    Element.IsEnabled = false;
                }

                SetMinWidth();
                Element.UpdateState();
                Control.Gravity = Element.VerticalContentAlignment.ToVerticalGravityFlags() | Element.HorizontalContentAlignment.ToHorizontalGravityFlags();
				
                if (Element?.Text != null)
                {
                    // Screen readers get the lowercased text, and the checks below test the
                    // original text, so "LOG IN WITH LINKEDIN" becomes "log in with linked in" and
                    // only an exact "OK" becomes "okay".
                    Control.ContentDescription = Element.Text.ToLower();
                    if (Element.Text.Contains("COMDATA"))
                    {
                        var textConvert = Element.Text.ToLower();
                        Control.ContentDescription = textConvert.Replace("comdata", "com data");
                    }
                    else if (Element.Text.Equals("OK"))
                    {
                        var textConvert = Element.Text.ToLower();
                        Control.ContentDescription = textConvert.Replace("ok", "okay");
                    }
                    else if (Element.Text.Contains("LINKEDIN"))
                    {
                        var textConvert = Element.Text.ToLower();
                        Control.ContentDescription = textConvert.Replace("linkedin","linked in");
                    }
                }
            }

            UpdateMaterialTapEffect();
        }

        void SetMinWidth()
        {
            // A value of -1 means no minimum was requested, so the native width is left alone.
            // Otherwise both the View and TextView minimums get the pixel value.
            if (Element.MinimumWidthRequest > -1)
            {
                Control.SetMinimumWidth((int)Context.ToPixels(Element.MinimumWidthRequest));
                Control.SetMinWidth((int)Context.ToPixels(Element.MinimumWidthRequest));
            }
        }

        void Android.Views.View.IOnAttachStateChangeListener.OnViewAttachedToWindow(Android.Views.View attachedView)
        {
			// Copies the element's text back to the native button if the two differ when the view
			// attaches to a window.
			if(Control?.Text != Element?.Text){
				Control.Text = Element.Text;
			}
        }
    }
}

/*
 * Makes a Java image loader class usable from .NET through JNI. One static peer-members table
 * names the Java class, and every call that crosses into Java goes through it. The public
 * constructor creates the Java object and attaches its handle to this wrapper. The protected
 * constructor instead wraps a Java object that already exists. Load passes its three arguments to
 * the Java load method. Because Load is virtual and registered with a handler, a Java call to load
 * on a managed subclass comes back through the static n_ callback and runs the .NET override.
 */
#nullable restore
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Images
{
    [Register("com/elnonix/images/DefaultImageLoader", DoNotGenerateAcw = true)]
    public class DefaultImageLoader : global::Java.Lang.Object, global::ElnoNix.Images.IImageLoader
    {
        /// <summary>
        /// The table is shared by all instances. It looks up Java members by the name-and-signature
        /// strings held in each __id constant.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/images/DefaultImageLoader", typeof(DefaultImageLoader));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java object. The transfer value says whether
        /// the wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected DefaultImageLoader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call gets IntPtr.Zero, so the wrapper has no Java object until the body creates
        /// one.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe DefaultImageLoader(global::Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;)V";

            // A wrapper activated from the Java side already has a handle when this body runs.
            // Creating a second Java object here would replace it, so the body returns early.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context goes to Java as a null reference. The Java constructor decides
                // whether that is accepted.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // StartCreateInstance returns a local reference to the new Java object. SetHandle
                // must take that reference over before FinishCreateInstance completes construction
                // against this wrapper, so these three steps stay in this order.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Only the raw handle of context is in the argument buffer. KeepAlive stops the
                // wrapper, and with it the Java reference, from being collected before the call
                // ends.
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='DefaultImageLoader']/method[@name='load' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.ImageView'] and parameter[3][@type='com.elnonix.images.ImageRequestOptions']]"
        [Register("load", "(Landroid/content/Context;Landroid/widget/ImageView;Lcom/elnonix/images/ImageRequestOptions;)V", "GetLoad_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_Handler")]
        public virtual unsafe void Load(global::Android.Content.Context context, global::Android.Widget.ImageView imageView, global::ElnoNix.Images.ImageRequestOptions imageRequestOptions)
        {
            // The id joins the Java method name to its JNI signature, which is how the peer table
            // finds the method.
            const string __id = "load.(Landroid/content/Context;Landroid/widget/ImageView;Lcom/elnonix/images/ImageRequestOptions;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((imageView == null) ? IntPtr.Zero : ((global::Java.Lang.Object)imageView).Handle);
                __args[2] = new JniArgumentValue((imageRequestOptions == null) ? IntPtr.Zero : imageRequestOptions.Handle);
                // When this object is a managed subclass, the runtime calls the Java method
                // non-virtually. That way a base.Load call from an override does not loop back
                // into the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Each argument is kept alive for the same reason as in the constructor: only its
                // raw handle was copied into the buffer.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(imageView);
                global::System.GC.KeepAlive(imageRequestOptions);
            }
        }

        #region Exported managed peers

        /// <summary>
        /// This holds the callback delegate after its first request, so the handler reuses it
        /// instead of building a new one each time.
        /// </summary>
        private static global::System.Delegate? cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;

        /// <summary>
        /// Java enters here when load runs on an object backed by a managed instance. The handles
        /// are wrapped without taking ownership, because Java still owns them. The call then goes
        /// through the virtual Load, so an override runs.
        /// </summary>
        private static unsafe void n_Load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_imageView, IntPtr native_imageRequestOptions)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.DefaultImageLoader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The ! only silences nullable warnings. If Java passes a null argument, it still
            // reaches Load as null.
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            var imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView>(native_imageView, JniHandleOwnership.DoNotTransfer)!;
            var imageRequestOptions = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions>(native_imageRequestOptions, JniHandleOwnership.DoNotTransfer)!;
            __this.Load(context, imageView, imageRequestOptions);
        }

        /// <summary>
        /// The Register attribute on Load names this method. The runtime asks it for the native
        /// callback when it binds load for a managed subclass.
        /// </summary>
        private static Delegate GetLoad_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_Handler()
        {
            // JNINativeWrapper.CreateDelegate wraps the callback with the runtime's handling for
            // exceptions raised during calls from Java.
            if (cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ is null)
                cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_Load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_);
            return cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;
        }

        #endregion
    }
}

/*
 * Exposes a Java Observable class to managed code through JNI. Each constructor, field accessor
 * and method builds a JNI id string and packs its arguments as JniArgumentValue handles. It then
 * dispatches through the shared static _members table and wraps the returned Java reference as a
 * managed peer. Static operators call through StaticMethods, while instance operators use
 * InvokeVirtualObjectMethod so that Java-side overrides are dispatched. For each virtual operator,
 * a lazily cached delegate returned by the handler named in its Register attribute lets Java call
 * an n_ method, which rebuilds managed peers and re-enters the virtual C# method so a managed
 * override runs. Arguments are kept alive until the JNI call returns, and local references created
 * for arguments are deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Reactive {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']"
	[global::Android.Runtime.Register ("com/elnonix/reactive/Observable", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial class Observable : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/field[@name='onSubscribe']"
		[Register ("onSubscribe")]
		protected global::ElnoNix.Reactive.IFunction OnSubscribe {
			// Reads the Java field through the shared field table. GetObject with TransferLocalRef
			// takes ownership of the returned local reference, so nothing here deletes it.
			get {
				// The id is the Java field name, a dot, then its JNI type descriptor. It must
				// match the Java field exactly or the field lookup fails.
				const string __id = "onSubscribe.Lcom/elnonix/reactive/Function;";
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.IFunction> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "onSubscribe.Lcom/elnonix/reactive/Function;";
				// ToLocalJniHandle creates a new local reference owned by this setter. The finally
				// block deletes it even when SetValue throws, so repeated sets do not pile up
				// local references.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// JniObjectReference only wraps the raw handle here; ownership stays with
					// native_value, which the finally block releases.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Raw handle of the Java class object that _members resolved from the registered class
		// name.
		internal static IntPtr class_ref {
			get {
				// Reads the same peer type that every static and instance call in this class
				// resolves against.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing the base class this shared table makes inherited Java.Lang.Object operations
			// resolve against this Java class rather than a parent's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class handle to the Java.Lang.Object base; it is the
			// same handle class_ref returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered with _members, pairing with ThresholdClass
			// above.
			get { return _members.ManagedPeerType; }
		}

		// Wraps a Java object that already exists. transfer tells the base whether this peer takes
		// over the reference or leaves it with the caller.
		protected Observable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Shared by every member of this class. It caches field and method ids by the __id
		// strings, so the class name here must match the one in the Register attribute on the
		// class.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/reactive/Observable", typeof (Observable));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/constructor[@name='Observable' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe Observable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already bound to this peer, returning here avoids creating a
			// second Java instance for the same managed object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(Observable) lets a managed subclass get an
			// instance of its own Java counterpart class. "()V" selects the Java constructor that
			// takes no parameters and returns void.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor. Any
			// callback Java makes into this peer during construction then finds an object that
			// already has its handle.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and argument list given to
			// StartCreateInstance; the two calls must agree.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/constructor[@name='Observable' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Function']]"
		[Register (".ctor", "(Lcom/elnonix/reactive/Function;)V", "")]
		protected unsafe Observable (global::ElnoNix.Reactive.IFunction? onSubscribe) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Descriptor for a constructor that takes one Function object and returns void; it
			// must match the Java constructor or creation fails.
			const string __id = "(Lcom/elnonix/reactive/Function;)V";

			// Same early return as the parameterless constructor: an already bound peer gets no
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// stackalloc keeps the argument block on the stack for this call only, so it must
				// not outlive the constructor.
				var __args = stackalloc JniArgumentValue [1];
				// A null onSubscribe becomes IntPtr.Zero, which Java receives as null. A non-null
				// value must be a Java.Lang.Object, or the cast throws InvalidCastException before
				// any Java call.
				__args [0] = new JniArgumentValue ((onSubscribe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onSubscribe).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the raw handle of onSubscribe went into __args. Keeping the managed peer
				// alive until here stops it from being collected and its handle released while
				// Java is still using it.
				GC.KeepAlive (onSubscribe);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='concat' and count(parameter)=2 and parameter[1][@type='com.elnonix.reactive.Observable'] and parameter[2][@type='com.elnonix.reactive.Observable']]"
		[Register ("concat", "(Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/Observable;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Concat (global::ElnoNix.Reactive.Observable? lh, global::ElnoNix.Reactive.Observable? rh)
		{
			// Method ids are the Java name, a dot, then the full descriptor; the descriptor picks
			// among overloads with the same name.
			const string __id = "concat.(Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/Observable;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Arguments go in descriptor order: lh first, rh second. Either one may be null
				// and is then passed as a Java null.
				__args [0] = new JniArgumentValue ((lh == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lh).Handle);
				__args [1] = new JniArgumentValue ((rh == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rh).Handle);
				// Static call on the Java class; no instance handle is involved. The result is a
				// local JNI reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes ownership of the local reference. The ! only silences the
				// nullable warning, so a null Java result still comes back as null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both operands are kept alive until the call has returned, because only their raw
				// handles were passed.
				GC.KeepAlive (lh);
				GC.KeepAlive (rh);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Function']]"
		[Register ("create", "(Lcom/elnonix/reactive/Function;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Create (global::ElnoNix.Reactive.IFunction? func)
		{
			// Descriptor for a static method that takes one Function and returns an Observable.
			const string __id = "create.(Lcom/elnonix/reactive/Function;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero rule as the constructor argument; func must derive from
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (func);
			}
		}

		// Cached callback delegate for defaultIfEmpty; it stays null until Java first asks for the
		// handler.
		static Delegate? cb_defaultIfEmpty_Ljava_lang_Object_;
#pragma warning disable 0169
		// The Register attribute on DefaultIfEmpty names this method. It supplies the native
		// implementation Java uses when a managed subclass receives that call.
		static Delegate GetDefaultIfEmpty_Ljava_lang_Object_Handler ()
		{
			// Creates the wrapper once and reuses it on later requests. The cast selects the
			// marshalling shape: env pointer, this handle and one object argument, returning an
			// object.
			if (cb_defaultIfEmpty_Ljava_lang_Object_ == null)
				cb_defaultIfEmpty_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DefaultIfEmpty_Ljava_lang_Object_);
			return cb_defaultIfEmpty_Ljava_lang_Object_;
		}

		// Java calls this when defaultIfEmpty runs on an object backed by a managed peer. It maps
		// both handles to peers with DoNotTransfer, because the JNI caller still owns those
		// references.
		static IntPtr n_DefaultIfEmpty_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultValue)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? defaultValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual C# method lets a managed override run.
			// ToLocalJniHandle makes a fresh local reference for the result, which JNI hands back
			// to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.DefaultIfEmpty (defaultValue));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='defaultIfEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("defaultIfEmpty", "(Ljava/lang/Object;)Lcom/elnonix/reactive/Observable;", "GetDefaultIfEmpty_Ljava_lang_Object_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable DefaultIfEmpty (global::Java.Lang.Object? defaultValue)
		{
			const string __id = "defaultIfEmpty.(Ljava/lang/Object;)Lcom/elnonix/reactive/Observable;";
			// Unlike the interface-typed operators, this argument is converted with
			// ToLocalJniHandle. That creates a separate local reference this method owns, which
			// the finally block deletes.
			var native_defaultValue = JNIEnv.ToLocalJniHandle (defaultValue);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_defaultValue);
				// Virtual invocation dispatches to the runtime Java class of this object, so a
				// Java-side override of defaultIfEmpty is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The local reference is deleted first, then defaultValue is kept alive up to this
				// point, covering the whole JNI call.
				JNIEnv.DeleteLocalRef (native_defaultValue);
				GC.KeepAlive (defaultValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='defer' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Supplier']]"
		[Register ("defer", "(Lcom/elnonix/reactive/Supplier;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Defer (global::ElnoNix.Reactive.ISupplier? func)
		{
			// Takes a Supplier rather than a Function; the descriptor must name that interface for
			// the static method to resolve.
			const string __id = "defer.(Lcom/elnonix/reactive/Supplier;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null func becomes a Java null; a non-null one must be a Java.Lang.Object for
				// the cast to succeed.
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (func);
			}
		}

		// Cached delegate for the no-argument distinctUntilChanged callback.
		static Delegate? cb_distinctUntilChanged;
#pragma warning disable 0169
		static Delegate GetDistinctUntilChangedHandler ()
		{
			// The cast uses the shape without an argument slot (env and this only), which matches
			// the zero-parameter Java method.
			if (cb_distinctUntilChanged == null)
				cb_distinctUntilChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DistinctUntilChanged);
			return cb_distinctUntilChanged;
		}

		// Only the this handle arrives from Java; it is mapped to its peer without taking
		// ownership.
		static IntPtr n_DistinctUntilChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Re-enters the virtual method so a managed override runs, then returns a new local
			// reference for the result.
			return JNIEnv.ToLocalJniHandle (__this.DistinctUntilChanged ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='distinctUntilChanged' and count(parameter)=0]"
		[Register ("distinctUntilChanged", "()Lcom/elnonix/reactive/Observable;", "GetDistinctUntilChangedHandler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable DistinctUntilChanged ()
		{
			// The descriptor has empty parentheses, matching the null argument list passed below.
			const string __id = "distinctUntilChanged.()Lcom/elnonix/reactive/Observable;";
			// Passing null as the argument list is valid here because the method takes no
			// parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Empty ()
		{
			// Static factory with no parameters; it is resolved like the other static calls,
			// through the id string alone.
			const string __id = "empty.()Lcom/elnonix/reactive/Observable;";
			// No arguments, so null is passed as the argument block.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("error", "(Ljava/lang/Exception;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Error (global::Java.Lang.Exception? e)
		{
			// Descriptor names java.lang.Exception as the single parameter, so only
			// Java.Lang.Exception peers fit this signature.
			const string __id = "error.(Ljava/lang/Exception;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Java.Lang.Exception is bound as a subclass of Java.Lang.Throwable, so this cast
				// just reaches the Handle property; null becomes a Java null.
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (e);
			}
		}

		// Cached delegate for the filter callback; its Predicate parameter type lives in a
		// different Java package from the other operators.
		static Delegate? cb_filter_Lcom_elnonix_Predicate_;
#pragma warning disable 0169
		static Delegate GetFilter_Lcom_elnonix_Predicate_Handler ()
		{
			// Same one-object-argument marshalling shape as defaultIfEmpty, even though the
			// argument type differs.
			if (cb_filter_Lcom_elnonix_Predicate_ == null)
				cb_filter_Lcom_elnonix_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Filter_Lcom_elnonix_Predicate_);
			return cb_filter_Lcom_elnonix_Predicate_;
		}

		// Java invokes this for filter calls on a managed-backed object. Both incoming references
		// stay owned by the JNI caller.
		static IntPtr n_Filter_Lcom_elnonix_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pred)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When Java passes null, pred is null and is forwarded unchanged to Filter.
			global::ElnoNix.IPredicate? pred = global::Java.Lang.Object.GetObject<global::ElnoNix.IPredicate> (native_pred, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Filter (pred));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='filter' and count(parameter)=1 and parameter[1][@type='com.elnonix.Predicate']]"
		[Register ("filter", "(Lcom/elnonix/Predicate;)Lcom/elnonix/reactive/Observable;", "GetFilter_Lcom_elnonix_Predicate_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable Filter (global::ElnoNix.IPredicate? pred)
		{
			const string __id = "filter.(Lcom/elnonix/Predicate;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The predicate's existing handle is passed directly with no new local reference,
				// so only GC.KeepAlive is needed afterwards.
				__args [0] = new JniArgumentValue ((pred == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pred).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (pred);
			}
		}

		// Cached delegate for the flatMap callback.
		static Delegate? cb_flatMap_Lcom_elnonix_reactive_Function_;
#pragma warning disable 0169
		static Delegate GetFlatMap_Lcom_elnonix_reactive_Function_Handler ()
		{
			// Built once on the first handler request and returned unchanged after that.
			if (cb_flatMap_Lcom_elnonix_reactive_Function_ == null)
				cb_flatMap_Lcom_elnonix_reactive_Function_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FlatMap_Lcom_elnonix_reactive_Function_);
			return cb_flatMap_Lcom_elnonix_reactive_Function_;
		}

		// Maps the Java function argument to its IFunction peer before dispatching to the virtual
		// FlatMap.
		static IntPtr n_FlatMap_Lcom_elnonix_reactive_Function_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Reactive.IFunction? func = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.IFunction> (native_func, JniHandleOwnership.DoNotTransfer);
			// The virtual call lets a managed override of FlatMap handle calls that start on the
			// Java side.
			return JNIEnv.ToLocalJniHandle (__this.FlatMap (func));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='flatMap' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Function']]"
		[Register ("flatMap", "(Lcom/elnonix/reactive/Function;)Lcom/elnonix/reactive/Observable;", "GetFlatMap_Lcom_elnonix_reactive_Function_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public virtual unsafe global::ElnoNix.Reactive.Observable FlatMap (global::ElnoNix.Reactive.IFunction? func)
		{
			const string __id = "flatMap.(Lcom/elnonix/reactive/Function;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same conversion as Map below: a null func is passed as a Java null, and
				// otherwise its existing handle is used.
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (func);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='from' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("from", "(Ljava/util/Collection;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable From (global::System.Collections.ICollection? collection)
		{
			// This overload takes a java.util.Collection, so the managed ICollection has to be
			// turned into a Java collection reference first.
			const string __id = "from.(Ljava/util/Collection;)Lcom/elnonix/reactive/Observable;";
			// JavaCollection.ToLocalJniHandle yields a local reference to a Java collection for
			// the managed collection. This method owns that reference and deletes it in the
			// finally block.
			IntPtr native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The converted handle, not the managed collection, is what crosses into Java.
				__args [0] = new JniArgumentValue (native_collection);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deleting the local reference here keeps it from lingering after the call. The
				// managed collection is still kept alive until the call completes.
				JNIEnv.DeleteLocalRef (native_collection);
				GC.KeepAlive (collection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='just' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("just", "(Ljava/lang/Object;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Just (global::Java.Lang.Object? value)
		{
			// Parameter typed as java.lang.Object, so any Java object peer, or null, can be
			// passed.
			const string __id = "just.(Ljava/lang/Object;)Lcom/elnonix/reactive/Observable;";
			// Like DefaultIfEmpty, this creates a local reference that the finally block must
			// delete.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Cleanup runs whether or not the Java call throws, so the reference never
				// outlives this method.
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (value);
			}
		}

		// Cached delegate for the map callback.
		static Delegate? cb_map_Lcom_elnonix_reactive_Function_;
#pragma warning disable 0169
		static Delegate GetMap_Lcom_elnonix_reactive_Function_Handler ()
		{
			// Built lazily with the same one-argument shape used by filter and flatMap.
			if (cb_map_Lcom_elnonix_reactive_Function_ == null)
				cb_map_Lcom_elnonix_reactive_Function_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Map_Lcom_elnonix_reactive_Function_);
			return cb_map_Lcom_elnonix_reactive_Function_;
		}

		// Java invokes this for map calls on a managed-backed object; it converts both handles to
		// peers without taking ownership.
		static IntPtr n_Map_Lcom_elnonix_reactive_Function_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Reactive.IFunction? func = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.IFunction> (native_func, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference to the mapped result is returned to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Map (func));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='map' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Function']]"
		[Register ("map", "(Lcom/elnonix/reactive/Function;)Lcom/elnonix/reactive/Observable;", "GetMap_Lcom_elnonix_reactive_Function_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public virtual unsafe global::ElnoNix.Reactive.Observable Map (global::ElnoNix.Reactive.IFunction? func)
		{
			const string __id = "map.(Lcom/elnonix/reactive/Function;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null function is sent as a Java null; the Java method decides how to handle
				// it.
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (func);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='merge' and count(parameter)=2 and parameter[1][@type='com.elnonix.reactive.Observable'] and parameter[2][@type='com.elnonix.reactive.Observable']]"
		[Register ("merge", "(Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/Observable;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Merge (global::ElnoNix.Reactive.Observable? lh, global::ElnoNix.Reactive.Observable? rh)
		{
			// Shares the Java name merge with the collection overload below; only the descriptor
			// in this id tells them apart.
			const string __id = "merge.(Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/Observable;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Same ordering rule as Concat: lh fills the first descriptor slot, rh the second.
				__args [0] = new JniArgumentValue ((lh == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lh).Handle);
				__args [1] = new JniArgumentValue ((rh == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rh).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both source observables are kept alive until Java has finished using their raw
				// handles.
				GC.KeepAlive (lh);
				GC.KeepAlive (rh);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='merge' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("merge", "(Ljava/util/Collection;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Merge (global::System.Collections.ICollection? observables)
		{
			// The Collection descriptor selects the other Java merge overload.
			const string __id = "merge.(Ljava/util/Collection;)Lcom/elnonix/reactive/Observable;";
			// Converts the managed collection of observables into a Java collection reference
			// owned by this method.
			IntPtr native_observables = global::Android.Runtime.JavaCollection.ToLocalJniHandle (observables);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_observables);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the converted collection reference once the static call has returned or
				// thrown.
				JNIEnv.DeleteLocalRef (native_observables);
				GC.KeepAlive (observables);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='never' and count(parameter)=0]"
		[Register ("never", "()Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::ElnoNix.Reactive.Observable Never ()
		{
			// Parameterless static factory, resolved and invoked like Empty.
			const string __id = "never.()Lcom/elnonix/reactive/Observable;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Cached delegate for the observeOn callback.
		static Delegate? cb_observeOn_Lcom_elnonix_reactive_Scheduler_;
#pragma warning disable 0169
		static Delegate GetObserveOn_Lcom_elnonix_reactive_Scheduler_Handler ()
		{
			// Created once; later handler requests return the same delegate.
			if (cb_observeOn_Lcom_elnonix_reactive_Scheduler_ == null)
				cb_observeOn_Lcom_elnonix_reactive_Scheduler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ObserveOn_Lcom_elnonix_reactive_Scheduler_);
			return cb_observeOn_Lcom_elnonix_reactive_Scheduler_;
		}

		// Maps the Java scheduler argument to its IScheduler peer, which is null if Java passed
		// null.
		static IntPtr n_ObserveOn_Lcom_elnonix_reactive_Scheduler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scheduler)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Reactive.IScheduler? scheduler = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.IScheduler> (native_scheduler, JniHandleOwnership.DoNotTransfer);
			// Re-enters the virtual ObserveOn so a managed override handles Java-originated calls.
			return JNIEnv.ToLocalJniHandle (__this.ObserveOn (scheduler));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='observeOn' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Scheduler']]"
		[Register ("observeOn", "(Lcom/elnonix/reactive/Scheduler;)Lcom/elnonix/reactive/Observable;", "GetObserveOn_Lcom_elnonix_reactive_Scheduler_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable ObserveOn (global::ElnoNix.Reactive.IScheduler? scheduler)
		{
			const string __id = "observeOn.(Lcom/elnonix/reactive/Scheduler;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The scheduler's existing handle is passed as is; a null scheduler becomes a Java
				// null.
				__args [0] = new JniArgumentValue ((scheduler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scheduler).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (scheduler);
			}
		}

		// Cached delegate for the subscribe callback.
		static Delegate? cb_subscribe_Lcom_elnonix_reactive_Observer_;
#pragma warning disable 0169
		static Delegate GetSubscribe_Lcom_elnonix_reactive_Observer_Handler ()
		{
			// Same one-object-argument marshalling shape; the only difference is that the result
			// is a Subscription.
			if (cb_subscribe_Lcom_elnonix_reactive_Observer_ == null)
				cb_subscribe_Lcom_elnonix_reactive_Observer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Subscribe_Lcom_elnonix_reactive_Observer_);
			return cb_subscribe_Lcom_elnonix_reactive_Observer_;
		}

		// Java calls this for subscribe on a managed-backed object; the observer reference stays
		// owned by the JNI caller.
		static IntPtr n_Subscribe_Lcom_elnonix_reactive_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observer)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Reactive.IObserver? observer = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer);
			// The Subscription from the virtual call goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Subscribe (observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='subscribe' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Observer']]"
		[Register ("subscribe", "(Lcom/elnonix/reactive/Observer;)Lcom/elnonix/reactive/Subscription;", "GetSubscribe_Lcom_elnonix_reactive_Observer_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Subscription Subscribe (global::ElnoNix.Reactive.IObserver? observer)
		{
			// Unlike the other instance operators, the descriptor's return type is Subscription,
			// not Observable.
			const string __id = "subscribe.(Lcom/elnonix/reactive/Observer;)Lcom/elnonix/reactive/Subscription;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as Subscription to match the descriptor; wrapping it as
				// Observable would not fit what Java returns.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Subscription> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (observer);
			}
		}

		// Cached delegate for the subscribeOn callback.
		static Delegate? cb_subscribeOn_Lcom_elnonix_reactive_Scheduler_;
#pragma warning disable 0169
		static Delegate GetSubscribeOn_Lcom_elnonix_reactive_Scheduler_Handler ()
		{
			// Created on the first request and reused afterwards.
			if (cb_subscribeOn_Lcom_elnonix_reactive_Scheduler_ == null)
				cb_subscribeOn_Lcom_elnonix_reactive_Scheduler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SubscribeOn_Lcom_elnonix_reactive_Scheduler_);
			return cb_subscribeOn_Lcom_elnonix_reactive_Scheduler_;
		}

		// Mirrors the observeOn callback: it maps the scheduler handle, then dispatches to the
		// virtual SubscribeOn.
		static IntPtr n_SubscribeOn_Lcom_elnonix_reactive_Scheduler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scheduler)
		{
			global::ElnoNix.Reactive.Observable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Reactive.IScheduler? scheduler = global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.IScheduler> (native_scheduler, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a freshly created local reference.
			return JNIEnv.ToLocalJniHandle (__this.SubscribeOn (scheduler));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='subscribeOn' and count(parameter)=1 and parameter[1][@type='com.elnonix.reactive.Scheduler']]"
		[Register ("subscribeOn", "(Lcom/elnonix/reactive/Scheduler;)Lcom/elnonix/reactive/Observable;", "GetSubscribeOn_Lcom_elnonix_reactive_Scheduler_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable SubscribeOn (global::ElnoNix.Reactive.IScheduler? scheduler)
		{
			const string __id = "subscribeOn.(Lcom/elnonix/reactive/Scheduler;)Lcom/elnonix/reactive/Observable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null scheduler is passed as a Java null; otherwise the scheduler must be a
				// Java.Lang.Object for the cast.
				__args [0] = new JniArgumentValue ((scheduler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scheduler).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (scheduler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/class[@name='Observable']/method[@name='zip' and count(parameter)=3 and parameter[1][@type='com.elnonix.reactive.Observable'] and parameter[2][@type='com.elnonix.reactive.Observable'] and parameter[3][@type='com.elnonix.reactive.BiFunction']]"
		[Register ("zip", "(Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/BiFunction;)Lcom/elnonix/reactive/Observable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","R"})]
		public static unsafe global::ElnoNix.Reactive.Observable Zip (global::ElnoNix.Reactive.Observable? lh, global::ElnoNix.Reactive.Observable? rh, global::ElnoNix.Reactive.IBiFunction? func)
		{
			// Three-parameter descriptor: two Observables and a BiFunction, in that order,
			// returning an Observable.
			const string __id = "zip.(Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/Observable;Lcom/elnonix/reactive/BiFunction;)Lcom/elnonix/reactive/Observable;";
			try {
				// The block holds exactly three slots, matching the three parameters in the
				// descriptor.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((lh == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lh).Handle);
				__args [1] = new JniArgumentValue ((rh == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rh).Handle);
				// The combining function goes last, matching its position in the descriptor; a
				// null one is sent as a Java null.
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// Static call; the result is a local reference that GetObject takes over on the
				// next line.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// All three arguments are kept alive until the call returns, since Java only
				// received their raw handles.
				GC.KeepAlive (lh);
				GC.KeepAlive (rh);
				GC.KeepAlive (func);
			}
		}
	}
}

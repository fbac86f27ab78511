// Stands in for the JVM bridge of Mono.Android (Android.Runtime, Java.Interop): there is no JVM here,
// so every JNI call does nothing and returns the default (null, 0, false, IntPtr.Zero, default JniObjectReference).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface
        | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    // Moves the resource ids of libraries into the app's Resource class; with no merged resources there is nothing to move.
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 0x10 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class JNINativeWrapper
    {
        // Java never calls back into managed code here, so the callback is handed back as it is.
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType, isInterface) { }
    }

    public static class TypeManager
    {
        static readonly List<(string[] Packages, Converter<string, Type>[] Lookups)> registered = new List<(string[], Converter<string, Type>[])>();

        /// <summary>
        /// The pairs are stored but nothing here reads them, so no Java name is ever resolved
        /// through these lookups; Mono.Android uses them to map Java types to managed ones.
        /// </summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) => registered.Add((packages, lookups));

        // mappings hold "java/name:Managed.Type" lines.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
                if (m.Length > javaType.Length && m[javaType.Length] == ':' && m.StartsWith(javaType, StringComparison.Ordinal))
                    return m.Substring(javaType.Length + 1);
            return null;
        }
    }

    /// <summary>
    /// Every constructor drops its argument, so each JValue equals Zero; Mono.Android's stores the
    /// value to pass to the JNI call.
    /// </summary>
    public struct JValue
    {
        public static JValue Zero = default;
        public JValue(bool value) { }
        public JValue(sbyte value) { }
        public JValue(char value) { }
        public JValue(short value) { }
        public JValue(int value) { }
        public JValue(long value) { }
        public JValue(float value) { }
        public JValue(double value) { }
        public JValue(IntPtr value) { }
        public JValue(IJavaObject value) { }
    }

    public static unsafe class JNIEnv
    {
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        /// <summary>
        /// Hands back the same pointer; the real call makes a new global reference that must be
        /// deleted separately.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        /// <summary>
        /// Returns the peer's own handle; the real call makes a new local reference, which the
        /// caller deletes.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
        public static IntPtr NewString(string text) => IntPtr.Zero;
        public static IntPtr NewString(Java.Lang.ICharSequence text) => IntPtr.Zero;
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;
        public static string GetClassNameFromInstance(IntPtr jobject) => null;

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => false;
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => 0;
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters) { }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
        public static T[] GetArray<T>(IntPtr array_ptr) => null;
        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(string value) => IntPtr.Zero;
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => IntPtr.Zero;
    }

    // The Java collections: with no JVM a handle is always null, so no list ever comes back from Java.
    public class JavaCollection : Java.Lang.Object
    {
        public JavaCollection(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static IntPtr ToLocalJniHandle(ICollection items) => IntPtr.Zero;
    }

    public class JavaCollection<T> : JavaCollection
    {
        public JavaCollection(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaList<T> : Java.Lang.Object
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IList<T> list) => IntPtr.Zero;
    }

    public class JavaSet<T> : Java.Lang.Object
    {
        public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaDictionary<K, V> : Java.Lang.Object
    {
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => IntPtr.Zero;
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    public enum JniObjectReferenceType { Invalid = 0, Local = 1, Global = 2, WeakGlobal = 3 }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid) { Handle = handle; Type = type; }
        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>
    /// Every constructor drops its argument, unlike Java.Interop, which keeps the value for the JNI
    /// call.
    /// </summary>
    public struct JniArgumentValue
    {
        public JniArgumentValue(bool value) { }
        public JniArgumentValue(sbyte value) { }
        public JniArgumentValue(char value) { }
        public JniArgumentValue(short value) { }
        public JniArgumentValue(int value) { }
        public JniArgumentValue(long value) { }
        public JniArgumentValue(float value) { }
        public JniArgumentValue(double value) { }
        public JniArgumentValue(IntPtr value) { }
        public JniArgumentValue(JniObjectReference value) { }
        public JniArgumentValue(IJavaPeerable value) { }
    }

    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public sealed class JniType
    {
        /// <summary>
        /// Looks up no Java class, so any name is accepted; the real constructor finds the class
        /// and throws when it does not exist.
        /// </summary>
        public JniType(string name) { Name = name; }
        public JniObjectReference PeerReference => default;
        public string Name { get; }
    }

    public unsafe class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType) : this(jniPeerTypeName, managedPeerType, false) { }
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
        public JniStaticMethods StaticMethods { get; } = new JniStaticMethods();
        public JniInstanceFields InstanceFields { get; } = new JniInstanceFields();
        public JniStaticFields StaticFields { get; } = new JniStaticFields();

        public sealed class JniInstanceMethods
        {
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
        }

        public sealed class JniStaticMethods
        {
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
        }

        public sealed class JniInstanceFields
        {
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => false;
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
            public void SetValue(string encodedMember, IJavaPeerable self, bool value) { }
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
        }

        public sealed class JniStaticFields
        {
            public bool GetBooleanValue(string encodedMember) => false;
            public JniObjectReference GetObjectValue(string encodedMember) => default;
            public void SetValue(string encodedMember, bool value) { }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    // Keeps one implementor per event source: created and set as listener on the first handler, unset when the last goes.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null) {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
                return;
            remove(impl);
            if (empty(impl)) {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }

    public static class JavaObjectExtensions
    {
        /// <summary>
        /// Only a managed cast: gives null when instance is not already a TResult, whereas
        /// Mono.Android wraps the same Java object in a new TResult peer and throws
        /// InvalidCastException when the Java object is not of that type.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
            => instance as TResult;
    }
}

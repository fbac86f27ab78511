/*
 * Declares C# views of Java interfaces, so C# code can call Java objects that implement them and
 * can implement them for Java to call. Each Register attribute ties a type or member to its Java
 * name and JNI signature. Its third argument names either an invoker type that wraps a Java object
 * behind the interface, or a handler method that the runtime uses to route a Java call into a
 * managed implementation. Generic Java interfaces appear with their type parameter erased to
 * Java.Lang.Object, and JavaTypeParameters keeps the Java parameter name. Properties map to Java
 * getter and setter methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Base {
  /// <summary>
  /// T is erased, so Extend takes and returns Java.Lang.Object, and any conversion to a concrete
  /// peer type happens at the caller.
  /// </summary>
  [Register("com/elnonix/base/Extender", "", "Com.Elnonix.Base.IExtenderInvoker")]
  [JavaTypeParameters(new string[] { "T" })]
  public interface IExtender : IJavaObject, IDisposable, IJavaPeerable {
    [Register("extend", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetExtend_Ljava_lang_Object_Handler:Com.Elnonix.Base.IExtenderInvoker, AirshipBindings.Android.Core")]
    Java.Lang.Object Extend(Java.Lang.Object value);
  }

  [Register("com/elnonix/base/Supplier", "", "Com.Elnonix.Base.ISupplierInvoker")]
  [JavaTypeParameters(new string[] { "V" })]
  public interface ISupplier : IJavaObject, IDisposable, IJavaPeerable {
    // The signature ()Ljava/lang/Object; means no arguments and a Java object result. The handler
    // after the colon is looked up on the invoker type in the AirshipBindings.Android.Core
    // assembly.
    [Register("get", "()Ljava/lang/Object;", "GetGetHandler:Com.Elnonix.Base.ISupplierInvoker, AirshipBindings.Android.Core")]
    Java.Lang.Object Get();
  }
}

namespace Com.Elnonix.Config {
  [Register("com/elnonix/config/AirshipUrlConfigProvider", "", "Com.Elnonix.Config.IAirshipUrlConfigProviderInvoker")]
  public interface IAirshipUrlConfigProvider : IJavaObject, IDisposable, IJavaPeerable {
    AirshipUrlConfig Config {
      // Reading Config maps to a call of the Java getConfig method; the property has no setter
      // because only the getter is registered.
      [Register("getConfig", "()Lcom/elnonix/config/AirshipUrlConfig;", "GetGetConfigHandler:Com.Elnonix.Config.IAirshipUrlConfigProviderInvoker, AirshipBindings.Android.Core")]
      get;
    }
  }

  [Register("com/elnonix/config/PlatformProvider", "", "Com.Elnonix.Config.IPlatformProviderInvoker")]
  public interface IPlatformProvider : IJavaObject, IDisposable, IJavaPeerable {
    int Platform {
      [Register("getPlatform", "()I", "GetGetPlatformHandler:Com.Elnonix.Config.IPlatformProviderInvoker, AirshipBindings.Android.Core")]
      get;
    }
  }
}

namespace Com.Elnonix.Contacts {
  [Register("com/elnonix/contacts/ContactChangeListener", "", "Com.Elnonix.Contacts.IContactChangeListenerInvoker")]
  public interface IContactChangeListener : IJavaObject, IDisposable, IJavaPeerable {
    [Register("onContactChanged", "()V", "GetOnContactChangedHandler:Com.Elnonix.Contacts.IContactChangeListenerInvoker, AirshipBindings.Android.Core")]
    void OnContactChanged();
  }

  [Register("com/elnonix/contacts/ContactConflictListener", "", "Com.Elnonix.Contacts.IContactConflictListenerInvoker")]
  public interface IContactConflictListener : IJavaObject, IDisposable, IJavaPeerable {
    /// <summary>
    /// Java passes ContactData first and the String second, so an implementation receives the
    /// anonymous contact data before the named user id.
    /// </summary>
    [Register("onConflict", "(Lcom/elnonix/contacts/ContactData;Ljava/lang/String;)V", "GetOnConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_Handler:Com.Elnonix.Contacts.IContactConflictListenerInvoker, AirshipBindings.Android.Core")]
    void OnConflict(ContactData anonymousContactData, string namedUserId);
  }
}

namespace Com.Elnonix.Javascript {
  [Register("com/elnonix/javascript/JavaScriptExecutor", "", "Com.Elnonix.Javascript.IJavaScriptExecutorInvoker")]
  public interface IJavaScriptExecutor : IJavaObject, IDisposable, IJavaPeerable {
    /// <summary>
    /// The C# string is carried to Java as a java.lang.String, and V in the signature means nothing
    /// is returned.
    /// </summary>
    [Register("executeJavaScript", "(Ljava/lang/String;)V", "GetExecuteJavaScript_Ljava_lang_String_Handler:Com.Elnonix.Javascript.IJavaScriptExecutorInvoker, AirshipBindings.Android.Core")]
    void ExecuteJavaScript(string javaScript);
  }
}

namespace Com.Elnonix.Modules.Accengage {
  [Register("com/elnonix/modules/accengage/AccengageNotificationHandler", "", "Com.Elnonix.Modules.Accengage.IAccengageNotificationHandlerInvoker")]
  public interface IAccengageNotificationHandler : IJavaObject, IDisposable, IJavaPeerable {
    ElnoNix.Push.Notifications.INotificationProvider NotificationProvider {
      // The C# type sits in the ElnoNix.Push.Notifications namespace while the Java type is
      // com/elnonix/push/notifications/NotificationProvider. The registered signature, not the C#
      // namespace, fixes the Java lookup.
      [Register("getNotificationProvider", "()Lcom/elnonix/push/notifications/NotificationProvider;", "GetGetNotificationProviderHandler:Com.Elnonix.Modules.Accengage.IAccengageNotificationHandlerInvoker, AirshipBindings.Android.Core")]
      get;
    }
  }
}

namespace Com.Elnonix.Modules.Location {
  [Register("com/elnonix/modules/location/AirshipLocationClient", "", "Com.Elnonix.Modules.Location.IAirshipLocationClientInvoker")]
  public interface IAirshipLocationClient : IJavaObject, IDisposable, IJavaPeerable {
    bool BackgroundLocationAllowed {
      // Reading and writing are bound separately: a read calls isBackgroundLocationAllowed, and an
      // assignment calls setBackgroundLocationAllowed with a Java boolean (Z).
      [Register("isBackgroundLocationAllowed", "()Z", "GetIsBackgroundLocationAllowedHandler:Com.Elnonix.Modules.Location.IAirshipLocationClientInvoker, AirshipBindings.Android.Core")]
      get;
      [Register("setBackgroundLocationAllowed", "(Z)V", "GetSetBackgroundLocationAllowed_ZHandler:Com.Elnonix.Modules.Location.IAirshipLocationClientInvoker, AirshipBindings.Android.Core")]
      set;
    }

    bool IsOptIn {
      // Only isOptIn is registered, so IsOptIn is read-only from C#.
      [Register("isOptIn", "()Z", "GetIsOptInHandler:Com.Elnonix.Modules.Location.IAirshipLocationClientInvoker, AirshipBindings.Android.Core")]
      get;
    }

    bool LocationUpdatesEnabled {
      [Register("isLocationUpdatesEnabled", "()Z", "GetIsLocationUpdatesEnabledHandler:Com.Elnonix.Modules.Location.IAirshipLocationClientInvoker, AirshipBindings.Android.Core")]
      get;
      [Register("setLocationUpdatesEnabled", "(Z)V", "GetSetLocationUpdatesEnabled_ZHandler:Com.Elnonix.Modules.Location.IAirshipLocationClientInvoker, AirshipBindings.Android.Core")]
      set;
    }
  }
}

/*
 * Declares C# views of Java interfaces for version info, cancellation, log listening, predicates,
 * result callbacks and action completion. Each member is mapped by Register to its Java name and
 * JNI signature. The generic interfaces erase their type parameter to Java.Lang.Object, so values
 * cross as plain Java objects and the caller converts them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {
  [Register("com/elnonix/AirshipVersionInfo", "", "ElnoNix.IAirshipVersionInfoInvoker")]
  public interface IAirshipVersionInfo : IJavaObject, IDisposable, IJavaPeerable {
    string AirshipVersion {
      // Java strings returned by these getters are converted to C# strings on each read.
      [Register("getAirshipVersion", "()Ljava/lang/String;", "GetGetAirshipVersionHandler:ElnoNix.IAirshipVersionInfoInvoker, AirshipBindings.Android.Core")]
      get;
    }

    string PackageVersion {
      [Register("getPackageVersion", "()Ljava/lang/String;", "GetGetPackageVersionHandler:ElnoNix.IAirshipVersionInfoInvoker, AirshipBindings.Android.Core")]
      get;
    }
  }

  [Register("com/elnonix/Cancelable", "", "ElnoNix.ICancelableInvoker")]
  public interface ICancelable : IJavaObject, IDisposable, IJavaPeerable {
    bool IsCancelled {
      [Register("isCancelled", "()Z", "GetIsCancelledHandler:ElnoNix.ICancelableInvoker, AirshipBindings.Android.Core")]
      get;
    }

    bool IsDone {
      [Register("isDone", "()Z", "GetIsDoneHandler:ElnoNix.ICancelableInvoker, AirshipBindings.Android.Core")]
      get;
    }

    /// <summary>
    /// The two Java overloads of cancel are told apart only by signature, ()Z and (Z)Z, so each has
    /// its own handler name.
    /// </summary>
    [Register("cancel", "()Z", "GetCancelHandler:ElnoNix.ICancelableInvoker, AirshipBindings.Android.Core")]
    bool Cancel();

    /// <summary>
    /// The flag is passed to Java as a JNI boolean (Z), and the result is a boolean as well.
    /// </summary>
    [Register("cancel", "(Z)Z", "GetCancel_ZHandler:ElnoNix.ICancelableInvoker, AirshipBindings.Android.Core")]
    bool Cancel(bool mayInterruptIfRunning);
  }

  [Register("com/elnonix/LoggerListener", "", "ElnoNix.ILoggerListenerInvoker")]
  public interface ILoggerListener : IJavaObject, IDisposable, IJavaPeerable {
    /// <summary>
    /// priority is a Java int (I), and it comes before the Throwable and the message in both the
    /// Java and the C# order.
    /// </summary>
    [Register("onLog", "(ILjava/lang/Throwable;Ljava/lang/String;)V", "GetOnLog_ILjava_lang_Throwable_Ljava_lang_String_Handler:ElnoNix.ILoggerListenerInvoker, AirshipBindings.Android.Core")]
    void OnLog(int priority, Java.Lang.Throwable throwable, string message);
  }

  [Register("com/elnonix/Predicate", "", "ElnoNix.IPredicateInvoker")]
  [JavaTypeParameters(new string[] { "T" })]
  public interface IPredicate : IJavaObject, IDisposable, IJavaPeerable {
    // The @ prefix lets the parameter keep the Java name object, which is a C# keyword.
    [Register("apply", "(Ljava/lang/Object;)Z", "GetApply_Ljava_lang_Object_Handler:ElnoNix.IPredicateInvoker, AirshipBindings.Android.Core")]
    bool Apply(Java.Lang.Object @object);
  }

  [Register("com/elnonix/ResultCallback", "", "ElnoNix.IResultCallbackInvoker")]
  [JavaTypeParameters(new string[] { "T" })]
  public interface IResultCallback : IJavaObject, IDisposable, IJavaPeerable {
    // T is erased, so result arrives as a Java.Lang.Object whatever the Java side supplies.
    [Register("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:ElnoNix.IResultCallbackInvoker, AirshipBindings.Android.Core")]
    void OnResult(Java.Lang.Object result);
  }
}

namespace ElnoNix.Actions {
  [Register("com/elnonix/actions/ActionCompletionCallback", "", "ElnoNix.Actions.IActionCompletionCallbackInvoker")]
  public interface IActionCompletionCallback : IJavaObject, IDisposable, IJavaPeerable {
    /// <summary>
    /// The callback receives both the arguments the action ran with and its ActionResult, in that
    /// order.
    /// </summary>
    [Register("onFinish", "(Lcom/elnonix/actions/ActionArguments;Lcom/elnonix/actions/ActionResult;)V", "GetOnFinish_Lcom_elnonix_actions_ActionArguments_Lcom_elnonix_actions_ActionResult_Handler:ElnoNix.Actions.IActionCompletionCallbackInvoker, AirshipBindings.Android.Core")]
    void OnFinish(ActionArguments arguments, ActionResult result);
  }
}

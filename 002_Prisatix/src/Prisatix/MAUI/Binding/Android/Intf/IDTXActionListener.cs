/*
 * Exposes a Java listener interface to .NET, so managed and Java objects can exchange a callback
 * when an action is left.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Intf;

[Register("com/prisatix/android/agent/intf/DTXActionListener", "", "Prisatix.MAUI.Binding.Android.Intf.IDTXActionListenerInvoker")]
public interface IDTXActionListener : IJavaObject, IDisposable, IJavaPeerable
{
    /// <summary>
    /// The JNI signature takes one DTXActionImpl and returns void, and the connector string names
    /// the invoker's handler for it.
    /// </summary>
    [Register("onLeaveAction", "(Lcom/prisatix/android/agent/DTXActionImpl;)V", "GetOnLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_Handler:Prisatix.MAUI.Binding.Android.Intf.IDTXActionListenerInvoker, Prisatix.MAUI.Binding.Android")]
    void OnLeaveAction(global::Prisatix.MAUI.Binding.Android.DTXActionImpl p0);
}

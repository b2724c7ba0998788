using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/OnSendCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/OnSendCallback", "", "Com.Bugsnag.Android.IOnSendCallbackInvoker")]
	public interface IOnSendCallback : IJavaObject {
		/// <java-name>
		/// onSend
		/// </java-name>
		[global::Android.Runtime.Register ("onSend", "(Lcom/bugsnag/android/Event;)Z", "GetOnSend_Lcom_bugsnag_android_Event_Handler:Com.Bugsnag.Android.IOnSendCallbackInvoker, Bugsnag.Android")]
		bool OnSend (global::Com.Bugsnag.Android.Event e);
	}
}

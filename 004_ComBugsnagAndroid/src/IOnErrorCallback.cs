using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/OnErrorCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/OnErrorCallback", "", "Com.Bugsnag.Android.IOnErrorCallbackInvoker")]
	public interface IOnErrorCallback : IJavaObject {
		/// <java-name>
		/// onError
		/// </java-name>
		[global::Android.Runtime.Register ("onError", "(Lcom/bugsnag/android/Event;)Z", "GetOnError_Lcom_bugsnag_android_Event_Handler:Com.Bugsnag.Android.IOnErrorCallbackInvoker, Bugsnag.Android")]
		bool OnError (global::Com.Bugsnag.Android.Event e);
	}
}

using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/OnSessionCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/OnSessionCallback", "", "Com.Bugsnag.Android.IOnSessionCallbackInvoker")]
	public interface IOnSessionCallback : IJavaObject {
		/// <java-name>
		/// onSession
		/// </java-name>
		[global::Android.Runtime.Register ("onSession", "(Lcom/bugsnag/android/Session;)Z", "GetOnSession_Lcom_bugsnag_android_Session_Handler:Com.Bugsnag.Android.IOnSessionCallbackInvoker, Bugsnag.Android")]
		bool OnSession (global::Com.Bugsnag.Android.Session session);
	}
}

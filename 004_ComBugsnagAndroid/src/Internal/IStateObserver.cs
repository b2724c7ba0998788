using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Internal {
	/// <java-name>
	/// com/bugsnag/android/internal/StateObserver
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/StateObserver", "", "Com.Bugsnag.Android.Internal.IStateObserverInvoker")]
	public interface IStateObserver : IJavaObject {
		/// <java-name>
		/// onStateChange
		/// </java-name>
		[global::Android.Runtime.Register ("onStateChange", "(Lcom/bugsnag/android/StateEvent;)V", "GetOnStateChange_Lcom_bugsnag_android_StateEvent_Handler:Com.Bugsnag.Android.Internal.IStateObserverInvoker, Bugsnag.Android")]
		void OnStateChange (global::Com.Bugsnag.Android.StateEvent e);
	}
}

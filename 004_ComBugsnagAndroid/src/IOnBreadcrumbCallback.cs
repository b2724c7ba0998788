using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/OnBreadcrumbCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/OnBreadcrumbCallback", "", "Com.Bugsnag.Android.IOnBreadcrumbCallbackInvoker")]
	public interface IOnBreadcrumbCallback : IJavaObject {
		/// <java-name>
		/// onBreadcrumb
		/// </java-name>
		[global::Android.Runtime.Register ("onBreadcrumb", "(Lcom/bugsnag/android/Breadcrumb;)Z", "GetOnBreadcrumb_Lcom_bugsnag_android_Breadcrumb_Handler:Com.Bugsnag.Android.IOnBreadcrumbCallbackInvoker, Bugsnag.Android")]
		bool OnBreadcrumb (global::Com.Bugsnag.Android.Breadcrumb breadcrumb);
	}
}

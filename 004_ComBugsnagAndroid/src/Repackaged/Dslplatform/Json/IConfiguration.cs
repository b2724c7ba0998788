using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {
	/// <java-name>
	/// com/bugsnag/android/repackaged/dslplatform/json/Configuration
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/Configuration", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.IConfigurationInvoker")]
	public interface IConfiguration : IJavaObject {
		/// <java-name>
		/// configure
		/// </java-name>
		[global::Android.Runtime.Register ("configure", "(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson;)V", "GetConfigure_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Handler:Com.Bugsnag.Android.Repackaged.Dslplatform.Json.IConfigurationInvoker, Bugsnag.Android")]
		void Configure (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson p0);
	}
}

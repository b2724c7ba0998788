using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {
	/// <java-name>
	/// com/bugsnag/android/repackaged/dslplatform/json/JsonObject
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/JsonObject", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.IJsonObjectInvoker")]
	public interface IJsonObject : IJavaObject {

		/// <java-name>
		/// serialize
		/// </java-name>
		[global::Android.Runtime.Register ("serialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Z)V", "GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ZHandler:Com.Bugsnag.Android.Repackaged.Dslplatform.Json.IJsonObjectInvoker, Bugsnag.Android")]
		void Serialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter p0, bool p1);
	}
}

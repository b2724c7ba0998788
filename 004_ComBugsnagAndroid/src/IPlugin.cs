using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/Plugin
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/Plugin", "", "Com.Bugsnag.Android.IPluginInvoker")]
	public interface IPlugin : IJavaObject {
		/// <java-name>
		/// load
		/// </java-name>
		[global::Android.Runtime.Register ("load", "(Lcom/bugsnag/android/Client;)V", "GetLoad_Lcom_bugsnag_android_Client_Handler:Com.Bugsnag.Android.IPluginInvoker, Bugsnag.Android")]
		void Load (global::Com.Bugsnag.Android.Client client);

		/// <java-name>
		/// unload
		/// </java-name>
		[global::Android.Runtime.Register ("unload", "()V", "GetUnloadHandler:Com.Bugsnag.Android.IPluginInvoker, Bugsnag.Android")]
		void Unload ();
	}
}

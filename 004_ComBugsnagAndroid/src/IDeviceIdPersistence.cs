using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/DeviceIdPersistence
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/DeviceIdPersistence", "", "Com.Bugsnag.Android.IDeviceIdPersistenceInvoker")]
	public interface IDeviceIdPersistence : IJavaObject {
		/// <java-name>
		/// loadDeviceId
		/// </java-name>
		[global::Android.Runtime.Register ("loadDeviceId", "(Z)Ljava/lang/String;", "GetLoadDeviceId_ZHandler:Com.Bugsnag.Android.IDeviceIdPersistenceInvoker, Bugsnag.Android")]
		string? LoadDeviceId (bool requestCreateIfDoesNotExist);
	}
}

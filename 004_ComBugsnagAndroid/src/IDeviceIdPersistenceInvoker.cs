/*
 * Connects a Java com.bugsnag.android.DeviceIdPersistence object and a managed
 * IDeviceIdPersistence in both directions. The constructor validates the handle and holds a global
 * reference to the object's class until Dispose. LoadDeviceId caches its method ID on first use.
 * The handler getter exposes a cached delegate that routes Java calls to a managed LoadDeviceId.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

[global::Android.Runtime.Register ("com/bugsnag/android/DeviceIdPersistence", DoNotGenerateAcw=true)]
internal class IDeviceIdPersistenceInvoker : global::Java.Lang.Object, global::Com.Bugsnag.Android.IDeviceIdPersistence {
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/DeviceIdPersistence", typeof (IDeviceIdPersistenceInvoker));

	/// <summary>
	/// Global reference to the wrapped object's concrete class; zero after Dispose.
	/// </summary>
	IntPtr class_ref;

	static IntPtr java_class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	public static global::Com.Bugsnag.Android.IDeviceIdPersistence? GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDeviceIdPersistence> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Checks the handle against the DeviceIdPersistence interface before the base constructor
		// takes it; a mismatch throws InvalidCastException with the actual class name.
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.bugsnag.android.DeviceIdPersistence"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Deletes the class reference once and zeroes it, so repeated Dispose calls do not delete
		// it twice.
		if (this.class_ref != IntPtr.Zero)
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IDeviceIdPersistenceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference is promoted to a global one for class_ref, then the local copy
		// is deleted.
		var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
		class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
		global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
	}

	static Delegate? cb_loadDeviceId_Z;
#pragma warning disable 0169
	static Delegate GetLoadDeviceId_ZHandler ()
	{
		if (cb_loadDeviceId_Z == null)
			cb_loadDeviceId_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_LoadDeviceId_Z));
		return cb_loadDeviceId_Z;
	}

	static IntPtr n_LoadDeviceId_Z (IntPtr jnienv, IntPtr native__this, bool requestCreateIfDoesNotExist)
	{
		global::Com.Bugsnag.Android.IDeviceIdPersistence __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDeviceIdPersistence> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.LoadDeviceId (requestCreateIfDoesNotExist);
		// The managed result becomes a new Java string local reference returned to the Java
		// caller.
		return JNIEnv.NewString (__ret);
	}
#pragma warning restore 0169

	/// <summary>
	/// Method ID cached per wrapper on the first call.
	/// </summary>
	IntPtr id_loadDeviceId_Z;
	public unsafe string? LoadDeviceId (bool requestCreateIfDoesNotExist)
	{
		if (id_loadDeviceId_Z == IntPtr.Zero)
			id_loadDeviceId_Z = JNIEnv.GetMethodID (class_ref, "loadDeviceId", "(Z)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (requestCreateIfDoesNotExist);
		// The boolean fills the single slot of the (Z) signature. The returned string reference is
		// read into managed code and released through TransferLocalRef.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_loadDeviceId_Z, __args), JniHandleOwnership.TransferLocalRef);
	}

}
}

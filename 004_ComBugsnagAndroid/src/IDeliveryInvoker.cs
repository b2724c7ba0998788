/*
 * Lets managed code call a Java object that implements com.bugsnag.android.Delivery, and lets Java
 * call a managed IDelivery. The constructor first checks that the handle is a Delivery instance.
 * It then keeps a global reference to that object's concrete class, which later method ID lookups
 * use and Dispose releases. Each Deliver overload looks up its Java method once per wrapper, calls
 * it with the payload and delivery parameters, and wraps the returned DeliveryStatus. In the other
 * direction, each handler getter builds and caches a delegate over a static n_ method. That method
 * turns JNI handles into managed objects, calls Deliver and returns the result as a local
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

[global::Android.Runtime.Register ("com/bugsnag/android/Delivery", DoNotGenerateAcw=true)]
internal class IDeliveryInvoker : global::Java.Lang.Object, global::Com.Bugsnag.Android.IDelivery {
// Metadata.xml XPath interface reference: path="/api/package[@name='com.bugsnag.android']/interface[@name='Delivery']"
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/Delivery", typeof (IDeliveryInvoker));

	/// <summary>
	/// Global reference to the runtime class of the wrapped Java object. It is set in the
	/// constructor, released in Dispose, and zero afterwards.
	/// </summary>
	nint class_ref;

	/// <summary>
	/// Handle of the Delivery interface class itself, used by Validate for the type check.
	/// </summary>
	static nint java_class_ref {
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
	protected override nint ThresholdClass {
		// Returns the concrete class from the constructor, not the interface class.
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a handle as IDelivery; transfer decides whether the caller's reference is taken over.
	/// </summary>
	public static global::Com.Bugsnag.Android.IDelivery? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDelivery> (handle, transfer);
	}

	static nint Validate (nint handle)
	{
		// Validate runs before the base constructor receives the handle. An object that isn't a
		// Delivery fails with InvalidCastException naming its actual Java class, instead of being
		// wrapped.
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.bugsnag.android.Delivery"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// The global class reference is deleted at most once and then zeroed, so a second Dispose
		// does not delete it again.
		if (this.class_ref != nint.Zero)
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = nint.Zero;
		base.Dispose (disposing);
	}

	public IDeliveryInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference. It is promoted to a global one because
		// class_ref must outlive this call, and the local copy is then deleted.
		var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
		class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
		global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed deliver callback that takes an EventPayload; it is
	/// built on first request and reused afterwards.
	/// </summary>
	static global::System.Delegate? cb_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_;
#pragma warning disable 0169
	static global::System.Delegate GetDeliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_Handler ()
	{
		if (cb_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_ == null)
			cb_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_Deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_));
		return cb_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_;
	}

	static nint n_Deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_ (nint jnienv, nint native__this, nint native_payload, nint native_deliveryParams)
	{
		// The handles belong to the Java caller, so DoNotTransfer leaves their ownership there
		// while managed wrappers are looked up for them.
		global::Com.Bugsnag.Android.IDelivery __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDelivery> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Com.Bugsnag.Android.EventPayload? payload = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.EventPayload> (native_payload, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Com.Bugsnag.Android.DeliveryParams? deliveryParams = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.DeliveryParams> (native_deliveryParams, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.Deliver (payload, deliveryParams);
		// The managed result goes back to Java as a new local reference for the caller.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
	}
#pragma warning restore 0169

	/// <summary>
	/// Method ID cached per wrapper on the first call, looked up on class_ref, the object's
	/// concrete class.
	/// </summary>
	IntPtr id_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_;
	public unsafe global::Com.Bugsnag.Android.DeliveryStatus? Deliver (global::Com.Bugsnag.Android.EventPayload? payload, global::Com.Bugsnag.Android.DeliveryParams? deliveryParams)
	{
		if (id_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_ == IntPtr.Zero)
			id_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_ = JNIEnv.GetMethodID (class_ref, "deliver", "(Lcom/bugsnag/android/EventPayload;Lcom/bugsnag/android/DeliveryParams;)Lcom/bugsnag/android/DeliveryStatus;");
		// Slots follow the signature: payload first, then delivery parameters; a null argument
		// becomes a zero handle.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
		__args [1] = new JValue ((deliveryParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deliveryParams).Handle);
		// CallObjectMethod returns a local reference, which GetObject wraps as DeliveryStatus and
		// takes over.
		return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.DeliveryStatus> (JNIEnv.CallObjectMethod  (Handle, id_deliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_, __args), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// The two deliver methods differ only in the payload type in their JNI signatures, so each
	/// needs its own delegate and method ID.
	/// </summary>
	static global::System.Delegate? cb_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_;
#pragma warning disable 0169
	static global::System.Delegate GetDeliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_Handler ()
	{
		if (cb_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_ == null)
			cb_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_Deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_));
		return cb_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_;
	}

	static nint n_Deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_ (nint jnienv, nint native__this, nint native_payload, nint native_deliveryParams)
	{
		global::Com.Bugsnag.Android.IDelivery __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDelivery> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The payload handle is wrapped as a Session rather than an EventPayload, which selects
		// the Session overload of Deliver on the next line.
		global::Com.Bugsnag.Android.Session? payload = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Session> (native_payload, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Com.Bugsnag.Android.DeliveryParams? deliveryParams = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.DeliveryParams> (native_deliveryParams, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.Deliver (payload, deliveryParams);
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
	}
#pragma warning restore 0169

	IntPtr id_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_;
	public unsafe global::Com.Bugsnag.Android.DeliveryStatus? Deliver (global::Com.Bugsnag.Android.Session? payload, global::Com.Bugsnag.Android.DeliveryParams? deliveryParams)
	{
		// Separate cache from the EventPayload overload, because the signatures differ.
		if (id_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_ == IntPtr.Zero)
			id_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_ = JNIEnv.GetMethodID (class_ref, "deliver", "(Lcom/bugsnag/android/Session;Lcom/bugsnag/android/DeliveryParams;)Lcom/bugsnag/android/DeliveryStatus;");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
		__args [1] = new JValue ((deliveryParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deliveryParams).Handle);
		return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.DeliveryStatus> (JNIEnv.CallObjectMethod  (Handle, id_deliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_, __args), JniHandleOwnership.TransferLocalRef);
	}

}
}

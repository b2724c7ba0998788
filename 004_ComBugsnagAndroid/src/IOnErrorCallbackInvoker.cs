/*
 * Wraps a Java object implementing OnErrorCallback so managed code can call it as
 * IOnErrorCallback, and routes calls from Java into a managed implementation. Construction
 * validates the handle against the Java interface, then keeps a global reference to the object's
 * runtime class. OnError resolves its method ID against that class on first use and calls the Java
 * method with the event's handle. In the other direction, a lazily created delegate wraps
 * n_OnError_Lcom_bugsnag_android_Event_, which finds the managed callback and event for the given
 * handles and hands the callback's bool back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>com/bugsnag/android/OnErrorCallback</java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/OnErrorCallback", DoNotGenerateAcw=true)]
	internal class IOnErrorCallbackInvoker : global::Java.Lang.Object, IOnErrorCallback {

		/// <summary>
		/// Keyed to the Java interface name; java_class_ref takes the interface class from here for
		/// the instance check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/OnErrorCallback", typeof (IOnErrorCallbackInvoker));

		/// <summary>
		/// The runtime class of this particular Java object, held as a global reference until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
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

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

#pragma warning disable 0169
		public new static IOnErrorCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnErrorCallback> (handle, transfer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Called before the base constructor keeps the handle, so a mismatched object fails with
		/// InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.bugsnag.android.OnErrorCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus reset lets Dispose run more than once without deleting the
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnErrorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one so that it outlives the
			// current JNI frame, and the local copy is released right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onError_Lcom_bugsnag_android_Event_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_bugsnag_android_Event_Handler ()
		{
			// The delegate is made once and shared by all instances.
			if (cb_onError_Lcom_bugsnag_android_Event_ == null)
				cb_onError_Lcom_bugsnag_android_Event_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnError_Lcom_bugsnag_android_Event_);
			return cb_onError_Lcom_bugsnag_android_Event_;
		}

		/// <summary>
		/// Java owns both references passed in, so they are wrapped with DoNotTransfer and not
		/// deleted here.
		/// </summary>
		static bool n_OnError_Lcom_bugsnag_android_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var e = global::Java.Lang.Object.GetObject<Event> (native_e, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnError (e);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_bugsnag_android_Event_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/interface[@name='OnErrorCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Event']]"
		public unsafe bool OnError (global::Com.Bugsnag.Android.Event e)
		{
			// Looked up lazily on the first call and cached on this instance. The signature reads
			// as one Event argument and a boolean result.
			if (id_onError_Lcom_bugsnag_android_Event_ == IntPtr.Zero)
				id_onError_Lcom_bugsnag_android_Event_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/bugsnag/android/Event;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null event is passed to Java as a null reference.
			__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_bugsnag_android_Event_, __args);
			return __rm;
		}

	}
}

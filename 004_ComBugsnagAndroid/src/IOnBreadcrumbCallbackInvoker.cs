/*
 * Lets managed code call a Java object that implements OnBreadcrumbCallback through
 * IOnBreadcrumbCallback, and lets Java call into a managed implementation. The constructor first
 * checks that the handle's object is an instance of the Java interface. It then holds a global
 * reference to that object's own runtime class, which ThresholdClass reports and which
 * OnBreadcrumb uses to look up the method ID on its first call. For calls from Java, the handler
 * getter builds one shared delegate around n_OnBreadcrumb_Lcom_bugsnag_android_Breadcrumb_, which
 * turns the raw handles into managed peers and returns the callback's bool. Dispose releases the
 * class reference before the base peer is torn down.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>com/bugsnag/android/OnBreadcrumbCallback</java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/OnBreadcrumbCallback", DoNotGenerateAcw=true)]
	internal class IOnBreadcrumbCallbackInvoker : global::Java.Lang.Object, IOnBreadcrumbCallback {

		/// <summary>
		/// Peer metadata keyed to the Java interface name. java_class_ref reads the interface's
		/// class handle from it, and Validate tests incoming handles against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/OnBreadcrumbCallback", typeof (IOnBreadcrumbCallbackInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, not the interface. It is
		/// set in the constructor, released in Dispose and zero afterwards.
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
		public new static IOnBreadcrumbCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnBreadcrumbCallback> (handle, transfer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored, so an object of the
		/// wrong Java type throws InvalidCastException naming its actual class and never becomes a
		/// peer.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.bugsnag.android.OnBreadcrumbCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after the delete makes a repeated Dispose skip the release
			// rather than free the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnBreadcrumbCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global one for later calls and the local copy is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_;
#pragma warning disable 0169
		static Delegate GetOnBreadcrumb_Lcom_bugsnag_android_Breadcrumb_Handler ()
		{
			if (cb_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_ == null)
				cb_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnBreadcrumb_Lcom_bugsnag_android_Breadcrumb_);
			return cb_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_;
		}

		/// <summary>
		/// Entry point for calls from Java. DoNotTransfer leaves both incoming references owned by
		/// the Java caller, so neither wrapped peer deletes them.
		/// </summary>
		static bool n_OnBreadcrumb_Lcom_bugsnag_android_Breadcrumb_ (IntPtr jnienv, IntPtr native__this, IntPtr native_breadcrumb)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnBreadcrumbCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var breadcrumb = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Breadcrumb> (native_breadcrumb, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnBreadcrumb (breadcrumb);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/interface[@name='OnBreadcrumbCallback']/method[@name='onBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Breadcrumb']]"
		public unsafe bool OnBreadcrumb (global::Com.Bugsnag.Android.Breadcrumb breadcrumb)
		{
			// The method ID is resolved against class_ref once per instance and cached. The
			// signature means one Breadcrumb argument and a boolean result.
			if (id_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_ == IntPtr.Zero)
				id_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_ = JNIEnv.GetMethodID (class_ref, "onBreadcrumb", "(Lcom/bugsnag/android/Breadcrumb;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null breadcrumb reaches Java as a null reference.
			__args [0] = new JValue (breadcrumb == null ? IntPtr.Zero : ((global::Java.Lang.Object) breadcrumb).Handle);
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onBreadcrumb_Lcom_bugsnag_android_Breadcrumb_, __args);
			return __rm;
		}

	}
}

/*
 * Wraps the Java class com/bugsnag/android/BugsnagThreadViolationListener so managed code can
 * create it, pass it to StrictMode as a thread violation listener and override its callback. Calls
 * run both ways through _members. OnThreadViolation forwards to the Java method over JNI. Java
 * calls to onThreadViolation reach the static n_ method, which finds the managed peer and calls
 * the virtual OnThreadViolation, so a managed override receives them. Each public constructor
 * creates a Java object only when no handle is set yet, then binds it to this instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <summary>
	/// Binds this type to the Java class named here; DoNotGenerateAcw=true means the Java class
	/// already exists, so no Java wrapper class is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/bugsnag/android/BugsnagThreadViolationListener", DoNotGenerateAcw=true)]
	public class BugsnagThreadViolationListener : global::Java.Lang.Object, global::Android.OS.StrictMode.IOnThreadViolationListener {
		/// <summary>
		/// Handle of the Java class reference that _members resolved from the class name given at
		/// its construction; static, so shared by every instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Java class handle that identifies this binding level to the Java.Lang.Object base; paired
	/// with ThresholdType below.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Always typeof(BugsnagThreadViolationListener), as passed to XAPeerMembers below, even
		// when the instance is a subclass.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists; transfer states whether this wrapper takes over the
	/// JNI reference or leaves it with the caller.
	/// </summary>
	protected BugsnagThreadViolationListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Cached delegate for the native callback; filled on the first request in the method below and
	/// reused afterwards.
	/// </summary>
	static Delegate cb_onThreadViolation_Landroid_os_strictmode_Violation_;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on OnThreadViolation, so the runtime asks for it when
	/// binding the Java method to its native implementation, which is n_OnThreadViolation.
	/// </summary>
	static Delegate GetOnThreadViolation_Landroid_os_strictmode_Violation_Handler ()
	{
		if (cb_onThreadViolation_Landroid_os_strictmode_Violation_ == null)
			cb_onThreadViolation_Landroid_os_strictmode_Violation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnThreadViolation_Landroid_os_strictmode_Violation_);
		return cb_onThreadViolation_Landroid_os_strictmode_Violation_;
	}

	/// <summary>
	/// Entry point for Java calls to onThreadViolation: native__this is the Java receiver and
	/// native_violation the argument. Both are wrapped with DoNotTransfer because the references
	/// belong to the calling JNI frame, so the wrappers must not release them. A null
	/// native_violation still yields a null violation despite the ! operator, which the base
	/// OnThreadViolation sends on as IntPtr.Zero.
	/// </summary>
	static void n_OnThreadViolation_Landroid_os_strictmode_Violation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_violation)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.BugsnagThreadViolationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var violation = global::Java.Lang.Object.GetObject<global::Android.OS.Strictmode.Violation> (native_violation, JniHandleOwnership.DoNotTransfer)!;
		__this.OnThreadViolation (violation);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagThreadViolationListener']/method[@name='onThreadViolation' and count(parameter)=1 and parameter[1][@type='android.os.strictmode.Violation']]"
	[Register ("onThreadViolation", "(Landroid/os/strictmode/Violation;)V", "GetOnThreadViolation_Landroid_os_strictmode_Violation_Handler")]
	public unsafe virtual void OnThreadViolation (global::Android.OS.Strictmode.Violation violation)
	{
		// Method name joined to its JNI signature: one android.os.strictmode.Violation argument
		// and V for a void return; the call below looks the method up by this id.
		const string __id = "onThreadViolation.(Landroid/os/strictmode/Violation;)V";
		try {
			// One argument slot on the stack, so the call allocates nothing on the managed heap;
			// the slot lives only until this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The violation goes across as the handle read through Java.Lang.Throwable; null
			// becomes IntPtr.Zero, which Java sees as null.
			__args [0] = new JniArgumentValue ((violation == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) violation).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the wrapper reachable until the JNI call returns, because __args holds only
			// its raw handle and a collected wrapper could release that reference mid-call.
			global::System.GC.KeepAlive (violation);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagThreadViolationListener']/constructor[@name='BugsnagThreadViolationListener' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe BugsnagThreadViolationListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when a handle is already set, so no second Java object is made for this
		// wrapper.
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "()V";
		// GetType() rather than this class is passed, so a managed subclass is created as its own
		// Java type; null args select the no-argument constructor.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		// TransferLocalRef gives the new local reference to this wrapper. The order Start,
		// SetHandle, Finish matters, since FinishCreateInstance receives this and relies on the
		// handle just set.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagThreadViolationListener']/constructor[@name='BugsnagThreadViolationListener' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Client']]"
	[Register (".ctor", "(Lcom/bugsnag/android/Client;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	public unsafe BugsnagThreadViolationListener (global::Com.Bugsnag.Android.Client client) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Same already-bound guard as above, then the same three-step creation with one argument.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// client goes across as its Java handle, or IntPtr.Zero for null; the signature string
			// selects the Java constructor taking a com.bugsnag.android.Client.
			__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/bugsnag/android/Client;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/bugsnag/android/Client;)V", this, __args);
		} finally {
			// Keeps client alive until both create calls have used its handle.
			global::System.GC.KeepAlive (client);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagThreadViolationListener']/constructor[@name='BugsnagThreadViolationListener' and count(parameter)=2 and parameter[1][@type='com.bugsnag.android.Client'] and parameter[2][@type='android.os.StrictMode.OnThreadViolationListener']]"
	[Register (".ctor", "(Lcom/bugsnag/android/Client;Landroid/os/StrictMode$OnThreadViolationListener;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	public unsafe BugsnagThreadViolationListener (global::Com.Bugsnag.Android.Client client, global::Android.OS.StrictMode.IOnThreadViolationListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Arguments fill slots in signature order, client first.
			__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
			// The listener is cast to Java.Lang.Object to read its handle, so an implementation
			// not derived from Java.Lang.Object throws InvalidCastException here; null becomes a
			// Java null.
			__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/bugsnag/android/Client;Landroid/os/StrictMode$OnThreadViolationListener;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/bugsnag/android/Client;Landroid/os/StrictMode$OnThreadViolationListener;)V", this, __args);
		} finally {
			// Both arguments stay reachable until the Java constructor has received their handles.
			global::System.GC.KeepAlive (client);
			global::System.GC.KeepAlive (listener);
		}
	}

	/// <summary>
	/// Member table for the Java class; every JNI call in this file goes through it, and its
	/// ManagedPeerType is the type given here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/BugsnagThreadViolationListener", typeof (BugsnagThreadViolationListener));

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Hands the same _members to callers of JniPeerMembers, including the base class.
		get { return _members; }
	}
}
}

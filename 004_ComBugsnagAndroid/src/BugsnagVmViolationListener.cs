/*
 * Wraps the Java class com/bugsnag/android/BugsnagVmViolationListener so managed code can create
 * it, hand it to StrictMode as a VM violation listener and override its callback. Managed calls to
 * OnVmViolation are sent to the Java method through _members. Java calls to onVmViolation enter
 * through the static n_ method, which finds the managed peer and calls the virtual OnVmViolation,
 * reaching any managed override. Public constructors make a Java object only when no handle is
 * set, then attach it to this instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagVmViolationListener']"
	[global::Android.Runtime.Register ("com/bugsnag/android/BugsnagVmViolationListener", DoNotGenerateAcw=true)]
	public class BugsnagVmViolationListener : global::Java.Lang.Object, global::Android.OS.StrictMode.IOnVmViolationListener {
		/// <summary>
		/// Handle of the Java class reference looked up by _members from the class name it was
		/// built with; static and shared by all instances.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Java class handle that identifies this binding level to the Java.Lang.Object base, alongside
	/// ThresholdType below.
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
		// Always typeof(BugsnagVmViolationListener), the type passed to XAPeerMembers below,
		// whatever the runtime type of the instance.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object; transfer says whether the JNI reference now belongs to this
	/// wrapper or stays with the caller.
	/// </summary>
	protected BugsnagVmViolationListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Delegate for the native callback, built on first request by the method below and reused
	/// afterwards.
	/// </summary>
	static Delegate cb_onVmViolation_Landroid_os_strictmode_Violation_;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on OnVmViolation, so the runtime requests it when it binds
	/// the Java method to its native implementation, n_OnVmViolation.
	/// </summary>
	static Delegate GetOnVmViolation_Landroid_os_strictmode_Violation_Handler ()
	{
		if (cb_onVmViolation_Landroid_os_strictmode_Violation_ == null)
			cb_onVmViolation_Landroid_os_strictmode_Violation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnVmViolation_Landroid_os_strictmode_Violation_);
		return cb_onVmViolation_Landroid_os_strictmode_Violation_;
	}

	/// <summary>
	/// Runs when Java calls onVmViolation; native__this is the Java receiver and native_violation
	/// its argument. DoNotTransfer is used because both references belong to the calling JNI frame
	/// and must not be released by the wrappers. A null argument gives a null violation despite the
	/// ! operator, and the base OnVmViolation passes it on as IntPtr.Zero.
	/// </summary>
	static void n_OnVmViolation_Landroid_os_strictmode_Violation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_violation)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.BugsnagVmViolationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var violation = global::Java.Lang.Object.GetObject<global::Android.OS.Strictmode.Violation> (native_violation, JniHandleOwnership.DoNotTransfer)!;
		__this.OnVmViolation (violation);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagVmViolationListener']/method[@name='onVmViolation' and count(parameter)=1 and parameter[1][@type='android.os.strictmode.Violation']]"
	[Register ("onVmViolation", "(Landroid/os/strictmode/Violation;)V", "GetOnVmViolation_Landroid_os_strictmode_Violation_Handler")]
	public unsafe virtual void OnVmViolation (global::Android.OS.Strictmode.Violation violation)
	{
		// Name plus JNI signature: a single android.os.strictmode.Violation parameter and a void
		// (V) return; used as the lookup key in the call below.
		const string __id = "onVmViolation.(Landroid/os/strictmode/Violation;)V";
		try {
			// A single argument slot allocated on the stack, valid only until this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The violation's handle is read through Java.Lang.Throwable; a null violation is sent
			// as IntPtr.Zero, a Java null.
			__args [0] = new JniArgumentValue ((violation == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) violation).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Holds the wrapper alive across the JNI call, since __args carries only its raw
			// handle.
			global::System.GC.KeepAlive (violation);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagVmViolationListener']/constructor[@name='BugsnagVmViolationListener' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe BugsnagVmViolationListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when a handle is already set, so this wrapper never gets a second Java
		// object.
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "()V";
		// Passing GetType() lets a managed subclass be created as its own Java type; null args
		// pick the no-argument constructor.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		// The new local reference becomes owned by this wrapper; SetHandle has to run before
		// FinishCreateInstance, which is given this and relies on the handle.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagVmViolationListener']/constructor[@name='BugsnagVmViolationListener' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Client']]"
	[Register (".ctor", "(Lcom/bugsnag/android/Client;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	public unsafe BugsnagVmViolationListener (global::Com.Bugsnag.Android.Client client) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Same guard and three-step creation as the no-argument constructor, with one argument.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// client is sent as its Java handle, or IntPtr.Zero when null; the signature string
			// chooses the Java constructor that takes a com.bugsnag.android.Client.
			__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/bugsnag/android/Client;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/bugsnag/android/Client;)V", this, __args);
		} finally {
			// client must stay reachable until both create calls have used its handle.
			global::System.GC.KeepAlive (client);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='BugsnagVmViolationListener']/constructor[@name='BugsnagVmViolationListener' and count(parameter)=2 and parameter[1][@type='com.bugsnag.android.Client'] and parameter[2][@type='android.os.StrictMode.OnVmViolationListener']]"
	[Register (".ctor", "(Lcom/bugsnag/android/Client;Landroid/os/StrictMode$OnVmViolationListener;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	public unsafe BugsnagVmViolationListener (global::Com.Bugsnag.Android.Client client, global::Android.OS.StrictMode.IOnVmViolationListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slots follow the JNI signature order, client first.
			__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
			// Casting the listener to Java.Lang.Object throws InvalidCastException for an
			// implementation not derived from it; null is sent as a Java null.
			__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/bugsnag/android/Client;Landroid/os/StrictMode$OnVmViolationListener;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/bugsnag/android/Client;Landroid/os/StrictMode$OnVmViolationListener;)V", this, __args);
		} finally {
			// Both arguments are kept alive until the Java constructor has taken their handles.
			global::System.GC.KeepAlive (client);
			global::System.GC.KeepAlive (listener);
		}
	}

	/// <summary>
	/// Member table for the Java class; all JNI calls in this file use it, and its ManagedPeerType
	/// is the type given here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/BugsnagVmViolationListener", typeof (BugsnagVmViolationListener));

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Deprecation is obsoleted in this file.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returns the same _members to callers of JniPeerMembers, the base class among them.
		get { return _members; }
	}
}
}

/*
 * Wraps a Java EventPayload so managed code can create one, read its API key and event, change the
 * API key, and have it write itself to a JsonStream. The two public constructors create a new Java
 * object and bind it to this wrapper. The internal constructor adopts a Java reference that
 * already exists. Every call resolves its Java class and method through the shared _members table
 * by JNI name and signature. String arguments are turned into Java strings first, and their local
 * references are released once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='EventPayload']"
[global::Android.Runtime.Register ("com/bugsnag/android/EventPayload", DoNotGenerateAcw=true)]
public sealed partial class EventPayload : global::Java.Lang.Object, global::Com.Bugsnag.Android.JsonStream.IStreamable {
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='EventPayload']/constructor[@name='EventPayload' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.bugsnag.android.Event'] and parameter[3][@type='com.bugsnag.android.Notifier'] and parameter[4][@type='com.bugsnag.android.internal.ImmutableConfig']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/bugsnag/android/Event;Lcom/bugsnag/android/Notifier;Lcom/bugsnag/android/internal/ImmutableConfig;)V", "")]
	public unsafe EventPayload (string? apiKey, global::Com.Bugsnag.Android.Event? e, global::Com.Bugsnag.Android.Notifier? notifier, global::Com.Bugsnag.Android.Internal.ImmutableConfig? config) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// If the handle is already set, this wrapper is already bound to a Java object, so the
		// body returns instead of creating a second one.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// apiKey becomes a new Java string local reference; the finally block deletes it whether
		// construction succeeds or throws.
		global::System.IntPtr native_apiKey = global::Android.Runtime.JNIEnv.NewString (apiKey);
		try {
			// The four slots follow the order of the JNI signature: string, Event, Notifier,
			// ImmutableConfig.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_apiKey);
			// A null managed argument is passed as a zero handle, which Java receives as null; the
			// same rule holds for the next two slots.
			__args [1] = new global::Java.Interop.JniArgumentValue ((e is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue ((notifier is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
			__args [3] = new global::Java.Interop.JniArgumentValue ((config is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			// The signature string must be identical here, in FinishCreateInstance and in the
			// Register attribute, or the Java constructor cannot be matched. SetHandle binds the
			// returned local reference to this wrapper and takes ownership of it.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/bugsnag/android/Event;Lcom/bugsnag/android/Notifier;Lcom/bugsnag/android/internal/ImmutableConfig;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/bugsnag/android/Event;Lcom/bugsnag/android/Notifier;Lcom/bugsnag/android/internal/ImmutableConfig;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiKey);
			// KeepAlive keeps the managed wrappers reachable until the JNI call has used their
			// handles, so a collection can't release them partway through the call.
			global::System.GC.KeepAlive (e);
			global::System.GC.KeepAlive (notifier);
			global::System.GC.KeepAlive (config);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='EventPayload']/constructor[@name='EventPayload' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.bugsnag.android.Notifier'] and parameter[3][@type='com.bugsnag.android.internal.ImmutableConfig']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/bugsnag/android/Notifier;Lcom/bugsnag/android/internal/ImmutableConfig;)V", "")]
	public unsafe EventPayload (string? apiKey, global::Com.Bugsnag.Android.Notifier? notifier, global::Com.Bugsnag.Android.Internal.ImmutableConfig? config) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// Same sequence as the four-argument constructor, minus the Event; the three slots follow
		// the key, notifier, config order of this signature.
		global::System.IntPtr native_apiKey = global::Android.Runtime.JNIEnv.NewString (apiKey);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_apiKey);
			__args [1] = new global::Java.Interop.JniArgumentValue ((notifier is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue ((config is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/bugsnag/android/Notifier;Lcom/bugsnag/android/internal/ImmutableConfig;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/bugsnag/android/Notifier;Lcom/bugsnag/android/internal/ImmutableConfig;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiKey);
			global::System.GC.KeepAlive (notifier);
			global::System.GC.KeepAlive (config);
		}
	}

	/// <summary>
	/// Holds the JNI class name and this managed type; every member below looks up its Java class
	/// and method IDs through it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/EventPayload", typeof (EventPayload));

	/// <summary>
	/// Hides the base member and returns the Java class handle for EventPayload, taken from
	/// _members.
	/// </summary>
	internal static new global::System.IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType report EventPayload's own Java class and managed type to
	/// the base binding, both read from _members.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Adopts an existing Java reference; transfer decides whether this wrapper takes over that
	/// reference or leaves it with the caller.
	/// </summary>
	internal EventPayload (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='EventPayload']/method[@name='getApiKey' and count(parameter)=0]"
	public unsafe string? ApiKey {
		[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "")]
		get {
			// The lookup key joins the Java method name and its JNI signature, separated by a dot.
			const string __id = "getApiKey.()Ljava/lang/String;";
			// The call is non-virtual, so it runs the getApiKey declared on EventPayload; the
			// returned local reference is read as a managed string and released through
			// TransferLocalRef.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setApiKey", "(Ljava/lang/String;)V", "")]
		set {
			const string __id = "setApiKey.(Ljava/lang/String;)V";
			// The temporary Java string is deleted in the finally block even if setApiKey throws.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='EventPayload']/method[@name='getEvent' and count(parameter)=0]"
	public unsafe global::Com.Bugsnag.Android.Event? Event {
		[global::Android.Runtime.Register ("getEvent", "()Lcom/bugsnag/android/Event;", "")]
		get {
			const string __id = "getEvent.()Lcom/bugsnag/android/Event;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetObject wraps the returned reference as an Event and takes over the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='EventPayload']/method[@name='toStream' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.JsonStream']]"
	[global::Android.Runtime.Register ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "")]
	public unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream writer)
	{
		const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null writer is passed as a zero handle, so Java receives null.
			__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
			// Unlike the property getters, toStream is dispatched through the abstract-method path
			// rather than non-virtually.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// Keeps writer reachable until the call returns, so its handle stays valid during the
			// call.
			GC.KeepAlive (writer);
		}
	}

}
}

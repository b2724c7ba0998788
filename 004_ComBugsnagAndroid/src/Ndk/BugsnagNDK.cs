/*
 * Exposes a Java singleton's static field and one static method to managed code through JNI. Every
 * member goes through the shared _members peer table, which finds Java fields and methods by
 * "name.descriptor" keys. Instance reads the Java static field again on every get and wraps the
 * reference it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Ndk;

[global::Android.Runtime.Register("com/bugsnag/android/ndk/BugsnagNDK", DoNotGenerateAcw = true)]
public sealed class BugsnagNDK : global::Java.Lang.Object
{
	/// <summary>
	/// Peer table bound to the Java class name. Every field read, method call and class handle in
	/// this type goes through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/ndk/BugsnagNDK", typeof (BugsnagNDK));

	[global::Android.Runtime.Register ("INSTANCE")]
	public static global::Com.Bugsnag.Android.Ndk.BugsnagNDK Instance {
		get {
			// The key joins the field name to its JNI type descriptor, so the lookup matches name
			// and type together.
			var __v = _members.StaticFields.GetObjectValue ("INSTANCE.Lcom/bugsnag/android/ndk/BugsnagNDK;");
			// TransferLocalRef hands the returned local reference to the wrapper, so the caller
			// has nothing to release.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Ndk.BugsnagNDK> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference. The transfer value decides who owns that handle.
	/// </summary>
	internal BugsnagNDK (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='BugsnagNDK']/method[@name='refreshSymbolTable' and count(parameter)=0]"
	[global::Android.Runtime.Register ("refreshSymbolTable", "()V", "")]
	public static unsafe void RefreshSymbolTable ()
	{
		const string __id = "refreshSymbolTable.()V";
		// The Java method takes no parameters, so no argument array is passed.
		_members.StaticMethods.InvokeVoidMethod (__id, null);
	}

}

/*
 * Wraps a Java FeatureFlag, a name with an optional variant that also acts as a
 * java.util.Map.Entry. Three public constructors create the Java object from a name, from a name
 * and variant, or from an existing map entry, and bind it to this wrapper. The internal
 * constructor adopts an existing reference. Getters read name, variant, key and value from Java as
 * strings. The map-entry members then hand those strings back as Java objects through a cast.
 * Every call resolves its Java method through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']"
[global::Android.Runtime.Register ("com/bugsnag/android/FeatureFlag", DoNotGenerateAcw=true)]
public sealed partial class FeatureFlag : global::Java.Lang.Object, global::Java.Util.IMapEntry {
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/constructor[@name='FeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe FeatureFlag (string? name) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means this wrapper is bound to a Java object, so no second
		// object is created.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// The name becomes a Java string local reference for the constructor call; the finally
		// block deletes it.
		global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			// The signature must match in both create calls and in the Register attribute.
			// SetHandle takes ownership of the returned local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/constructor[@name='FeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe FeatureFlag (string? name, string? variant) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// Both strings are created before the try, and each is deleted in the finally block after
		// the call.
		global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
		global::System.IntPtr native_variant = global::Android.Runtime.JNIEnv.NewString (variant);
		try {
			// Slot order follows the signature: name first, then variant.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_variant);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_variant);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/constructor[@name='FeatureFlag' and count(parameter)=1 and parameter[1][@type='java.util.Map.Entry']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map$Entry;)V", "")]
	public unsafe FeatureFlag (global::Java.Util.IMapEntry? mapEntry) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null entry is passed as a zero handle, which Java sees as null. Otherwise the cast
			// to Java.Lang.Object reaches the handle of the entry's wrapper.
			__args [0] = new global::Java.Interop.JniArgumentValue ((mapEntry == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) mapEntry).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map$Entry;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map$Entry;)V", this, __args);
		} finally {
			// Keeps the entry wrapper reachable until the Java constructor has used its handle.
			global::System.GC.KeepAlive (mapEntry);
		}
	}

	/// <summary>
	/// Holds the JNI class name and this managed type; every member below resolves its Java class
	/// and methods through it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/FeatureFlag", typeof (FeatureFlag));

	/// <summary>
	/// Hides the base member and gives the Java class handle for FeatureFlag.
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
	/// ThresholdClass and ThresholdType report FeatureFlag's own Java class and managed type, both
	/// read from _members.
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
	/// Adopts an existing Java reference; transfer says whether this wrapper owns it afterwards.
	/// </summary>
	internal FeatureFlag (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/method[@name='getKey' and count(parameter)=0]"
	public unsafe global::Java.Lang.Object? Key {
		[global::Android.Runtime.Register ("getKey", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getKey.()Ljava/lang/String;";
			// getKey is invoked through the abstract-method path, which dispatches on the Java
			// object.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The Java string is read as a managed string and its local reference released. The
			// cast then converts it back into a Java.Lang.Object, so the property fits the
			// map-entry type even though Java returns a String.
			return (global::Java.Lang.Object?) global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/method[@name='getName' and count(parameter)=0]"
	public unsafe string? Name {
		[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getName.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Reads the flag name as a managed string, taking over and releasing the returned
			// local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/method[@name='getValue' and count(parameter)=0]"
	public unsafe global::Java.Lang.Object? Value {
		[global::Android.Runtime.Register ("getValue", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getValue.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Same conversion as Key: the string returned by getValue is read into managed code
			// and then wrapped again as a Java.Lang.Object.
			return (global::Java.Lang.Object?) global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/method[@name='getVariant' and count(parameter)=0]"
	public unsafe string? Variant {
		[global::Android.Runtime.Register ("getVariant", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getVariant.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Reads the variant the same way as Name; the result is a managed string, not a Java
			// object.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='FeatureFlag']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;)Ljava/lang/String;", "")]
	public unsafe global::Java.Lang.Object? SetValue (global::Java.Lang.Object? value)
	{
		const string __id = "setValue.(Ljava/lang/Object;)Ljava/lang/String;";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Any Java object can be passed as the new value; null goes to Java as a zero handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// Java returns a String here, which is read into managed code and converted to
			// Java.Lang.Object by the cast, as in Key.
			return (global::Java.Lang.Object?) global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps value reachable until setValue has used its handle.
			global::System.GC.KeepAlive (value);
		}
	}

}
}

/*
 * Converts between DOM elements and the JSON reader and writer by calling static methods of a Java
 * class through JNI. Each wrapper packs its arguments as JNI handles in a stack-allocated array.
 * It then invokes the Java method on the shared _members table with a "name.signature" key and
 * wraps any returned local reference as a managed object. Managed collections and maps are first
 * turned into temporary Java local references, which the finally blocks delete. GC.KeepAlive keeps
 * each managed argument alive until the Java call has returned. XmlConverterInvoker is a concrete
 * subclass with its own peer table, so this abstract type can be wrapped around an existing Java
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

[global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/XmlConverter", DoNotGenerateAcw = true)]
public abstract class XmlConverter : global::Java.Lang.Object
{
	/// <summary>
	/// Shared peer table for the Java class. The static calls below look up their methods here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/XmlConverter", typeof (XmlConverter));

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
	/// Binds to an existing Java object. It is protected so that subclasses such as
	/// XmlConverterInvoker can reach it.
	/// </summary>
	protected XmlConverter (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/constructor[@name='XmlConverter' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe XmlConverter () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already bound to this instance, so no second
		// one is created.
		if (base.Handle != IntPtr.Zero)
			return;

		// GetType() gives the runtime type rather than XmlConverter, so a managed subclass is
		// created against its own peer class.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The handle is set before FinishCreateInstance, so the Java constructor runs on an object
		// that is already bound to this instance.
		SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='deserialize' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
	[global::Android.Runtime.Register ("deserialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Lorg/w3c/dom/Element;", "")]
	public static unsafe global::Org.W3c.Dom.IElement? Deserialize (JsonReader reader)
	{
		try {
			var __p0 = stackalloc JniArgumentValue [1];
			// A null reader is sent as a null Java reference rather than failing here, so the Java
			// method decides how to handle it.
			__p0 [0] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("deserialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Lorg/w3c/dom/Element;", __p0);
			// Ownership of the returned local reference passes to the wrapper. A null Java result
			// comes back as null.
			return global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the reader, and so its Java handle, from being collected while the Java method
			// is still using it.
			global::System.GC.KeepAlive (reader);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='deserializeCollection' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
	[global::Android.Runtime.Register ("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
	public static unsafe global::System.Collections.Generic.IList<global::Org.W3c.Dom.IElement?>? DeserializeCollection (JsonReader reader)
	{
		try {
			var __p0 = stackalloc JniArgumentValue [1];
			__p0 [0] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __p0);
			// The returned java.util.ArrayList is exposed as an IList through JavaList, again
			// taking over the local reference.
			return global::Android.Runtime.JavaList<global::Org.W3c.Dom.IElement>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (reader);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='deserializeCollection' and count(parameter)=2 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader'] and parameter[2][@type='java.util.Collection<org.w3c.dom.Element>']]"
	[global::Android.Runtime.Register ("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
	public static unsafe void DeserializeCollection (JsonReader reader, global::System.Collections.Generic.ICollection<global::Org.W3c.Dom.IElement?>? res)
	{
		const string __id = "deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V";
		// The conversion happens before the try block. If it throws, there is no local reference
		// that needs deleting.
		var native_res = global::Android.Runtime.JavaCollection<global::Org.W3c.Dom.IElement?>.ToLocalJniHandle (res);
		try {
			var __p0 = stackalloc JniArgumentValue [2];
			__p0 [0] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
			// The second slot carries the converted collection's handle, not the managed object
			// itself.
			__p0 [1] = new JniArgumentValue (native_res);
			_members.StaticMethods.InvokeVoidMethod (__id, __p0);
		} finally {
			// Deleting the temporary reference in finally frees it even when the Java call throws.
			// Local references left behind would build up in the current JNI frame.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
			global::System.GC.KeepAlive (reader);
			// Keeps the managed collection alive until the call has finished with its converted
			// handle.
			global::System.GC.KeepAlive (res);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='deserializeNullableCollection' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
	[global::Android.Runtime.Register ("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
	public static unsafe global::System.Collections.Generic.IList<global::Org.W3c.Dom.IElement?>? DeserializeNullableCollection (JsonReader reader)
	{
		try {
			var __p0 = stackalloc JniArgumentValue [1];
			__p0 [0] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __p0);
			return global::Android.Runtime.JavaList<global::Org.W3c.Dom.IElement>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (reader);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='deserializeNullableCollection' and count(parameter)=2 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader'] and parameter[2][@type='java.util.Collection<org.w3c.dom.Element>']]"
	[global::Android.Runtime.Register ("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
	public static unsafe void DeserializeNullableCollection (JsonReader reader, global::System.Collections.Generic.ICollection<global::Org.W3c.Dom.IElement?>? res)
	{
		// The steps match the two-argument DeserializeCollection. Only the Java method named in
		// this key is different.
		const string __id = "deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V";
		var native_res = global::Android.Runtime.JavaCollection<global::Org.W3c.Dom.IElement?>.ToLocalJniHandle (res);
		try {
			var __p0 = stackalloc JniArgumentValue [2];
			__p0 [0] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
			__p0 [1] = new JniArgumentValue (native_res);
			_members.StaticMethods.InvokeVoidMethod (__id, __p0);
		} finally {
			// Frees the temporary Java collection whether the call succeeds or throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
			global::System.GC.KeepAlive (reader);
			global::System.GC.KeepAlive (res);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='mapToXml' and count(parameter)=1 and parameter[1][@type='java.util.Map<java.lang.String, java.lang.Object>']]"
	[global::Android.Runtime.Register ("mapToXml", "(Ljava/util/Map;)Lorg/w3c/dom/Element;", "")]
	public static unsafe global::Org.W3c.Dom.IElement? MapToXml (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? map)
	{
		const string __id = "mapToXml.(Ljava/util/Map;)Lorg/w3c/dom/Element;";
		// Turns the managed dictionary into a java.util.Map local reference with string keys and
		// Java object values, matching the Map parameter of the Java method.
		var native_map = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (map);
		try {
			var __p0 = stackalloc JniArgumentValue [1];
			__p0 [0] = new JniArgumentValue (native_map);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __p0);
			// The resulting element is wrapped in the same way as in Deserialize.
			return global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// The temporary map reference is released only after the result has been wrapped, so
			// both references stay valid during the call.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
			global::System.GC.KeepAlive (map);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='serialize' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Element'] and parameter[2][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonWriter']]"
	[global::Android.Runtime.Register ("serialize", "(Lorg/w3c/dom/Element;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
	public static unsafe void Serialize (global::Org.W3c.Dom.IElement? value, JsonWriter sw)
	{
		try {
			var __p0 = stackalloc JniArgumentValue [2];
			// The element is cast to Java.Lang.Object to reach its handle. A null value becomes a
			// zero handle, which JNI passes as a null reference.
			__p0 [0] = new JniArgumentValue (((global::Java.Lang.Object?) value)?.Handle ?? IntPtr.Zero);
			// A null writer is passed on as a null reference, just like a null reader above.
			__p0 [1] = new JniArgumentValue ((sw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
			_members.StaticMethods.InvokeVoidMethod ("serialize.(Lorg/w3c/dom/Element;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __p0);
		} finally {
			global::System.GC.KeepAlive (value);
			global::System.GC.KeepAlive (sw);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='XmlConverter']/method[@name='serializeNullable' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Element'] and parameter[2][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonWriter']]"
	[global::Android.Runtime.Register ("serializeNullable", "(Lorg/w3c/dom/Element;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
	public static unsafe void SerializeNullable (global::Org.W3c.Dom.IElement? value, JsonWriter sw)
	{
		try {
			var __p0 = stackalloc JniArgumentValue [2];
			__p0 [0] = new JniArgumentValue (((global::Java.Lang.Object?) value)?.Handle ?? IntPtr.Zero);
			__p0 [1] = new JniArgumentValue ((sw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
			// Everything matches Serialize except the Java method called. How a null element is
			// written is decided on the Java side.
			_members.StaticMethods.InvokeVoidMethod ("serializeNullable.(Lorg/w3c/dom/Element;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __p0);
		} finally {
			global::System.GC.KeepAlive (value);
			global::System.GC.KeepAlive (sw);
		}
	}

}

[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/XmlConverter", DoNotGenerateAcw=true)]
internal class XmlConverterInvoker : XmlConverter {

	/// <summary>
	/// This table uses the same Java class name but records the invoker as its managed type, so
	/// ThresholdType reports XmlConverterInvoker.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/XmlConverter", typeof (XmlConverterInvoker));

	/// <summary>
	/// Public handle constructor that forwards to the protected base constructor. Because this
	/// class is concrete, an instance can be built around a Java reference.
	/// </summary>
	public XmlConverterInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

}

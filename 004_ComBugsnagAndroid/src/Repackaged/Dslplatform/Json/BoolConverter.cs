/*
 * Exposes a Java boolean JSON converter class to .NET through JNI: every static property and
 * method forwards to the Java member of the same registered name and does no parsing or writing in
 * managed code. All calls go through the shared _members peer table, which finds Java fields and
 * methods by name-and-signature strings and returns local references that the wrappers hand over
 * with TransferLocalRef. Managed object arguments are passed as JNI handles, with null mapped to a
 * zero handle, and GC.KeepAlive keeps them reachable until the Java call returns.
 * BoolConverterInvoker gives a concrete subclass that can wrap an existing Java instance by
 * handle, because the abstract type cannot be constructed directly.
 */
namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']"
	[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/BoolConverter", DoNotGenerateAcw=true)]
	public abstract class BoolConverter : global::Java.Lang.Object {

		/// <summary>
		/// Each read of this property fetches the Java static field again and wraps the returned
		/// local reference; nothing is cached in this class. The text after the dot is the field's
		/// JNI type signature, and it must match the Java field's declared type or the lookup fails
		/// at run time.
		/// </summary>
		[global::Android.Runtime.Register ("ARRAY_READER")]
		public static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject ArrayReader {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject> (_members.StaticFields.GetObjectValue ("ARRAY_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same static-field path as ArrayReader, but the value is wrapped as a
		/// JsonWriter.IWriteObject because the signature names JsonWriter$WriteObject.
		/// </summary>
		[global::Android.Runtime.Register ("ARRAY_WRITER")]
		public static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject ArrayWriter {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject> (_members.StaticFields.GetObjectValue ("ARRAY_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The descriptor [Z names a Java boolean[]; JavaArray&lt;bool&gt;.FromJniHandle exposes it
		/// as IList&lt;bool&gt; and takes ownership of the local reference returned by the field
		/// read.
		/// </summary>
		[global::Android.Runtime.Register ("EMPTY_ARRAY")]
		public static global::System.Collections.Generic.IList<bool> EmptyArray {
			get {
				return global::Android.Runtime.JavaArray<bool>.FromJniHandle (_members.StaticFields.GetObjectValue ("EMPTY_ARRAY.[Z").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read through the same static-field path as the other reader properties; only the field
		/// name differs.
		/// </summary>
		[global::Android.Runtime.Register ("NULLABLE_READER")]
		public static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject NullableReader {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject> (_members.StaticFields.GetObjectValue ("NULLABLE_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as ArrayReader, reading the READER field of type JsonReader$ReadObject.
		/// </summary>
		[global::Android.Runtime.Register ("READER")]
		public static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject Reader {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject> (_members.StaticFields.GetObjectValue ("READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as ArrayWriter, reading the WRITER field of type JsonWriter$WriteObject.
		/// </summary>
		[global::Android.Runtime.Register ("WRITER")]
		public static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject Writer {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject> (_members.StaticFields.GetObjectValue ("WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle for the Java type, taken from the peer table; the new modifier hides
		/// the base class member of the same name so lookups use this class rather than
		/// Java.Lang.Object.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Peer table that binds this managed type to the Java class path; every static field read,
		/// static call and constructor call in this class goes through it, so the path string must
		/// match the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/BoolConverter", typeof (BoolConverter));

		/// <summary>
		/// Hands the shared peer table to the base class so its member lookups resolve against this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Not available in all .NET versions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base class as the threshold class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Not available in all .NET versions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type the peer table was created for, here BoolConverter.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Not available in all .NET versions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object by handle; transfer tells the base class how to treat the
		/// given reference.
		/// </summary>
		protected BoolConverter (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/constructor[@name='BoolConverter' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BoolConverter () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java peer already exists, so the constructor stops
			// instead of creating a second Java object.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// StartCreateInstance receives GetType() so the actual runtime type takes part in
			// creation; the handle is bound with SetHandle before FinishCreateInstance runs with
			// this as target, and that order must stay.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='deserialize' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
		[global::Android.Runtime.Register ("deserialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Z", "")]
		public static unsafe bool Deserialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader reader)
		{
			// Packs the reader's handle, or a zero handle for null, into one stack-allocated
			// argument slot and returns the Java boolean result directly.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("deserialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Z", __args);
			} finally {
				// Keeps reader reachable until after the call, so its Java object cannot be
				// collected while only the raw handle is in use.
				global::System.GC.KeepAlive (reader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='deserializeBoolArray' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
		[global::Android.Runtime.Register ("deserializeBoolArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[Z", "")]
		public static unsafe bool[] DeserializeBoolArray (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader reader)
		{
			// Same argument setup as Deserialize, but the Java method returns an object reference
			// to a boolean[].
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeBoolArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[Z", __args);
				// JNIEnv.GetArray turns the returned local reference into a managed bool[] and,
				// under TransferLocalRef, takes ownership of that reference.
				return (bool[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (bool));
			} finally {
				global::System.GC.KeepAlive (reader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='deserializeCollection' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
		[global::Android.Runtime.Register ("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Java.Lang.Boolean> DeserializeCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader reader)
		{
			// One-argument overload: the Java method builds and returns an ArrayList, which is
			// wrapped as IList<Java.Lang.Boolean>; elements stay Java Boolean objects, so callers
			// read each one as such rather than as bool.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
				return global::Android.Runtime.JavaList<global::Java.Lang.Boolean>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (reader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='deserializeCollection' and count(parameter)=2 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader'] and parameter[2][@type='java.util.Collection<java.lang.Boolean>']]"
		[global::Android.Runtime.Register ("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
		public static unsafe void DeserializeCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader reader, global::System.Collections.Generic.ICollection<global::Java.Lang.Boolean> res)
		{
			// Two-argument overload: res is turned into a local JNI collection reference before
			// the try block and passed as the second argument; the Java method returns nothing.
			var native_res = global::Android.Runtime.JavaCollection<global::Java.Lang.Boolean>.ToLocalJniHandle (res);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_res);
				_members.StaticMethods.InvokeVoidMethod ("deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
			} finally {
				// Releases the local reference made by ToLocalJniHandle whether the call returns
				// or throws; both reader and res are then kept alive past the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
				global::System.GC.KeepAlive (reader);
				global::System.GC.KeepAlive (res);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='deserializeNullableCollection' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader']]"
		[global::Android.Runtime.Register ("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Java.Lang.Boolean> DeserializeNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader reader)
		{
			// Same call shape as the one-argument DeserializeCollection; only the Java method name
			// differs.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
				return global::Android.Runtime.JavaList<global::Java.Lang.Boolean>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (reader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='deserializeNullableCollection' and count(parameter)=2 and parameter[1][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonReader'] and parameter[2][@type='java.util.Collection<java.lang.Boolean>']]"
		[global::Android.Runtime.Register ("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
		public static unsafe void DeserializeNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader reader, global::System.Collections.Generic.ICollection<global::Java.Lang.Boolean> res)
		{
			// Same convert, call, release sequence as the two-argument DeserializeCollection,
			// targeting deserializeNullableCollection.
			var native_res = global::Android.Runtime.JavaCollection<global::Java.Lang.Boolean>.ToLocalJniHandle (res);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_res);
				_members.StaticMethods.InvokeVoidMethod ("deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
				global::System.GC.KeepAlive (reader);
				global::System.GC.KeepAlive (res);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='serialize' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonWriter']]"
		[global::Android.Runtime.Register ("serialize", "(ZLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
		public static unsafe void Serialize (bool value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter sw)
		{
			// The bool goes straight into a JNI argument slot as a Java boolean (signature Z), so
			// only sw needs a handle and a keep-alive.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				__args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
				_members.StaticMethods.InvokeVoidMethod ("serialize.(ZLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
			} finally {
				global::System.GC.KeepAlive (sw);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='serialize' and count(parameter)=2 and parameter[1][@type='boolean[]'] and parameter[2][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonWriter']]"
		[global::Android.Runtime.Register ("serialize", "([ZLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
		public static unsafe void Serialize (bool[] value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter sw)
		{
			// JNIEnv.NewArray creates a Java boolean[] holding the elements of value before the
			// call is made.
			var native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				__args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
				_members.StaticMethods.InvokeVoidMethod ("serialize.([ZLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
			} finally {
				// After the call the Java array is copied back into value, so any change the Java
				// method made to its elements is seen in the caller's array; when value is null
				// both the copy and the delete are skipped.
				if (value != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
				global::System.GC.KeepAlive (value);
				global::System.GC.KeepAlive (sw);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='BoolConverter']/method[@name='serializeNullable' and count(parameter)=2 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='com.bugsnag.android.repackaged.dslplatform.json.JsonWriter']]"
		[global::Android.Runtime.Register ("serializeNullable", "(Ljava/lang/Boolean;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
		public static unsafe void SerializeNullable (global::Java.Lang.Boolean value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter sw)
		{
			// value is a Java Boolean object rather than bool, so null is passed as a zero handle
			// and reaches Java as null, which Serialize(bool) cannot carry.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
				_members.StaticMethods.InvokeVoidMethod ("serializeNullable.(Ljava/lang/Boolean;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
			} finally {
				global::System.GC.KeepAlive (value);
				global::System.GC.KeepAlive (sw);
			}
		}

	}

	/// <summary>
	/// Concrete subclass of the abstract BoolConverter that can wrap a Java instance by handle; it
	/// adds only its own peer table and threshold type.
	/// </summary>
	[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/BoolConverter", DoNotGenerateAcw=true)]
	internal class BoolConverterInvoker : global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.BoolConverter {

		public BoolConverterInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate peer table for the same Java class, created for BoolConverterInvoker so
		/// ManagedPeerType reports the invoker type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/BoolConverter", typeof (BoolConverterInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}

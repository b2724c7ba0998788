/*
 * Exposes static JSON conversion routines of a Java class to managed code, plus a constructor for
 * managed subclasses of that abstract class. Each static method takes the same path. It turns
 * every argument into a raw JNI handle, packs the handles into a stack-allocated argument array,
 * and calls the Java method through _members.StaticMethods with a name-plus-signature key that
 * matches its Register attribute. Any returned local reference is wrapped in a managed object that
 * owns it. Local references the method makes itself are deleted in finally blocks, and
 * GC.KeepAlive holds argument wrappers until the call returns. All reading and writing happens on
 * the Java side.
 */
using System;
using Android.Runtime;
using Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    /// <summary>
    /// Common converter for java generics.
    /// </summary>
    [global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/ObjectConverter", DoNotGenerateAcw = true)]
    public abstract partial class ObjectConverter : global::Java.Lang.Object
    {

        /// <summary>
        /// Caches the JNI class and its method lookups for ObjectConverter. Every static call below
        /// resolves its target through this table, and typeof(ObjectConverter) ties the table to
        /// this managed type.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/ObjectConverter", typeof (ObjectConverter));

        /// <summary>
        /// Raw JNI handle of the Java class object, read from the same cached peer type that
        /// ThresholdClass returns.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Lets the inherited Java.Lang.Object machinery use this class's member table, not the
        /// base class's, when it invokes instance members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Reported to the runtime as the managed type that corresponds directly to the Java class,
        /// so the runtime can tell instances of this exact type from managed subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// JNI class handle paired with ThresholdType. Both come from _members, so they always
        /// refer to the same Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Wraps a Java object that already exists, with transfer deciding how the incoming
        /// reference is owned. Because this class is abstract, it is reached only through derived
        /// types such as ObjectConverterInvoker.
        /// </summary>
        protected ObjectConverter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through the no-argument Java constructor for a managed
        /// subclass. The base call is given a zero handle, so no Java object is attached yet.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ObjectConverter ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance was already attached during base
            // construction, so the constructor stops rather than create another one.
            if (Handle != IntPtr.Zero)
                return;

            {
                // Passes GetType() rather than a fixed type, so the object created matches the
                // runtime type, which may be a managed subclass.
                global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Binds the new local reference to this wrapper before FinishCreateInstance
                // completes construction; TransferLocalRef makes the wrapper own that reference.
                // Start and Finish must use the same "()V" signature.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }
        }

        /// <summary>
        /// Hands the reader to the Java method deserializeList and wraps the returned ArrayList
        /// handle as a managed IList of Java objects.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeList", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public unsafe static global::System.Collections.Generic.IList<global::Java.Lang.Object?>? DeserializeList (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                 // One slot per Java parameter. stackalloc keeps the argument array off the heap,
                 // which is why the method is marked unsafe.
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null reader becomes a zero handle, which JNI receives as a Java null. The cast
                // to Java.Lang.Object reaches the wrapper's Handle property.
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                // The key is the Java method name, a dot, then its JNI signature, identical to the
                // Register attribute above. A mismatch makes the method lookup fail when the call
                // is made.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeList.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                // TransferLocalRef gives the returned local reference to the new wrapper, so this
                // method does not delete it. A zero handle comes back as null.
                return global::Android.Runtime.JavaList<global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the reader wrapper reachable until the JNI call has returned, so its
                // handle cannot be released while Java is still using it. Because this runs in
                // finally, an exception from Java does not skip it.
                GC.KeepAlive (reader);
            }
        }

        /// <summary>
        /// Follows the same call path as DeserializeList, but keeps the result as the Java
        /// LinkedHashMap type instead of a managed dictionary interface.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeMap", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/LinkedHashMap;", "")]
        public unsafe static global::Java.Util.LinkedHashMap? DeserializeMap (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeMap.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/LinkedHashMap;", __args);
                // GetObject wraps the returned handle as a LinkedHashMap and takes ownership of
                // the local reference. A zero handle yields null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedHashMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (reader);
            }
        }

        /// <summary>
        /// Returns the Java ArrayList produced by deserializeMapCollection, viewed as a list whose
        /// elements are string-keyed dictionaries.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeMapCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public unsafe static global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>? DeserializeMapCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeMapCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                return global::Android.Runtime.JavaList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (reader);
            }
        }

        /// <summary>
        /// Fills a caller-supplied collection instead of returning a new list. The Java method
        /// returns void, so results come back only through the collection argument.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeMapCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public unsafe static void DeserializeMapCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>? res)
        {
            // Converts res to a JNI local reference before the try, so the finally below always
            // has a value to delete. The Java method receives this handle, not res itself.
            IntPtr native_res = global::Android.Runtime.JavaCollection<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>.ToLocalJniHandle (res);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                // The second slot carries the collection handle, in the order the signature gives:
                // JsonReader, then Collection.
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                _members.StaticMethods.InvokeVoidMethod ("deserializeMapCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                // Releases the local reference made by ToLocalJniHandle once the Java call is
                // over. Deleting it keeps repeated calls from filling the JNI local reference
                // table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
                GC.KeepAlive (reader);
                GC.KeepAlive (res);
            }
        }

        /// <summary>
        /// Has the same shape as DeserializeMapCollection; the only difference is that it reaches
        /// the Java method deserializeNullableMapCollection.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeNullableMapCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public unsafe static global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>? DeserializeNullableMapCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeNullableMapCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                return global::Android.Runtime.JavaList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (reader);
            }
        }

        /// <summary>
        /// Collection-filling variant of DeserializeNullableMapCollection, with the same handle
        /// creation and cleanup as the DeserializeMapCollection overload.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeNullableMapCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public unsafe static void DeserializeNullableMapCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>? res)
        {
            IntPtr native_res = global::Android.Runtime.JavaCollection<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>>.ToLocalJniHandle (res);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                _members.StaticMethods.InvokeVoidMethod ("deserializeNullableMapCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
                GC.KeepAlive (reader);
                GC.KeepAlive (res);
            }
        }

        /// <summary>
        /// Reads one value through the Java deserializeObject method. The result is typed only as
        /// Java.Lang.Object, so callers must check or cast it.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeObject", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;", "")]
        public unsafe static global::Java.Lang.Object? DeserializeObject (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeObject.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;", __args);
                // A zero handle, the Java null, comes back as null; otherwise the wrapper takes
                // ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (reader);
            }
        }

        /// <summary>
        /// Writes a string-keyed dictionary into sw through the Java serializeMap method. The
        /// dictionary is first converted to a Java map handle, while sw is passed by its existing
        /// handle.
        /// </summary>
        [global::Android.Runtime.Register ("serializeMap", "(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public unsafe static void SerializeMap (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            // Created before the try and deleted in the finally, as in the collection overloads.
            // value itself is also kept alive until the call ends.
            IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (value);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                _members.StaticMethods.InvokeVoidMethod ("serializeMap.(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                GC.KeepAlive (value);
                GC.KeepAlive (sw);
            }
        }

        /// <summary>
        /// Identical to SerializeMap except that it calls serializeNullableMap.
        /// </summary>
        [global::Android.Runtime.Register ("serializeNullableMap", "(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public unsafe static void SerializeNullableMap (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (value);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                _members.StaticMethods.InvokeVoidMethod ("serializeNullableMap.(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                GC.KeepAlive (value);
                GC.KeepAlive (sw);
            }
        }

        /// <summary>
        /// Writes one Java object through serializeObject. Unlike the map methods it creates no
        /// local reference of its own, so the finally only keeps both wrappers alive.
        /// </summary>
        [global::Android.Runtime.Register ("serializeObject", "(Ljava/lang/Object;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public unsafe static void SerializeObject (global::Java.Lang.Object? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                // A null value is sent as a zero handle, which Java sees as null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                _members.StaticMethods.InvokeVoidMethod ("serializeObject.(Ljava/lang/Object;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                GC.KeepAlive (value);
                GC.KeepAlive (sw);
            }
        }

    }
}

/*
 * Exposes two Java converter classes to managed code. One reads and writes string-to-string maps
 * through a JsonReader and JsonWriter; the other does the same for InetAddress and URI values and
 * lists of them. Each public static method packs its arguments into a stack array of JNI values
 * and calls the matching static Java method through its class's shared peer-members table, using a
 * name-and-descriptor key. Any returned local reference is wrapped in a managed object. Maps and
 * collections going into Java are first turned into local JNI references, which the method deletes
 * in its finally block. Each abstract class is paired with an internal invoker subclass that the
 * runtime can instantiate.
 */
using Android.Runtime;
using Com.Bugsnag.Android.Repackaged.Dslplatform.Json;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Net;
using Java.Util;
using System.Collections.Generic;
using System.ComponentModel;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    /// <summary>
    /// Binds this abstract class to an existing Java class of the same name; DoNotGenerateAcw tells
    /// the build not to produce a Java wrapper class for it, since the Java class is already there.
    /// </summary>
    [Register("com/bugsnag/android/repackaged/dslplatform/json/MapConverter", DoNotGenerateAcw=true)]
    public abstract class MapConverter : Java.Lang.Object
    {
        /// <summary>
        /// Lookup table for the Java class's constructors and static methods, built from the JNI
        /// class name and this managed type. Every call in the class resolves its Java method
        /// through it, so the class name here must match the Register attribute above.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/MapConverter", typeof (MapConverter));

        /// <summary>
        /// Raw JNI handle of the Java class, read through the shared table; the table owns that
        /// reference, so callers must not delete it.
        /// </summary>
        internal static nint class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Hands the runtime this class's table so instance-level lookups use the MapConverter Java
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)] public override Java.Interop.JniPeerMembers JniPeerMembers { [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)] get { return _members; } }

        /// <summary>
        /// Reports the managed type this binding layer stands for; Java.Lang.Object compares it
        /// with the runtime type of the instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)] protected override global::System.Type ThresholdType { [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)] get { return _members.ManagedPeerType; } }

        /// <summary>
        /// Reports the Java class handle paired with ThresholdType, again taken from the shared
        /// table rather than looked up anew.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)] protected override nint ThresholdClass { [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)] get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the incoming reference or leaves it with the caller.
        /// </summary>
        protected MapConverter (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps this constructor to Java's no-argument constructor, whose JNI descriptor is ()V.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe MapConverter () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached to this wrapper, so the body
            // returns instead of creating a second Java instance.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Passes GetType() rather than a fixed type, so a managed subclass is created as its
            // own registered Java type; the null argument list matches the empty ()V descriptor.
            Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The wrapper takes ownership of the new local reference here; this must come before
            // FinishCreateInstance, which needs a valid handle on this object.
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the instance allocated above, which completes the
            // two-step creation.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }


        /// <summary>
        /// Asks the Java class to read one map from reader and returns the Java Map it produces,
        /// wrapped as a managed dictionary of strings.
        /// </summary>
        [global::Android.Runtime.Register ("deserialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, string> Deserialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            // The try exists only so that the finally block can keep reader reachable until the
            // Java call has returned.
            try {
                // One slot on the stack, one per Java parameter; the pointer is valid only inside
                // this method, which is why the method is unsafe.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null reader is sent as a zero handle, which Java sees as null; what happens
                // next is up to the Java method.
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                // The key must equal the Java method name, a dot, and its exact JNI descriptor, or
                // the method cannot be found when it is first called.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/Map;", __args);
                // TransferLocalRef hands the returned local reference to the new wrapper, which
                // becomes responsible for releasing it.
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Without this, the GC could collect reader after its handle was read but before
                // Java finished using it, and so release a reference that is still in use.
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Reads a list of maps through the Java class, which returns an ArrayList; the list is
        /// wrapped as a managed list of dictionaries.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, string>> DeserializeCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                // The wrapper owns the returned ArrayList reference; the element type only tells
                // the managed list how to present each Java Map it holds.
                return global::Android.Runtime.JavaList<global::System.Collections.Generic.IDictionary<string, string>>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps reader alive across the call, as in Deserialize.
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Overload that gives Java a target collection to fill instead of receiving a new list; it
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::System.Collections.Generic.IDictionary<string, string>>? res)
        {
            // Converts res to a Java collection reference before the try block, so the finally
            // block only deletes a reference that was actually created.
            var native_res = global::Android.Runtime.JavaCollection<global::System.Collections.Generic.IDictionary<string, string>>.ToLocalJniHandle (res);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                // Sends the converted handle rather than res itself, since res can be any managed
                // collection.
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                _members.StaticMethods.InvokeVoidMethod ("deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::System.GC.KeepAlive (reader);
                // Keeps res reachable until the call has returned, the same way reader is.
                global::System.GC.KeepAlive (res);
            // Deletes the local reference from the conversion after the Java call has returned;
            // leaving it would use up a slot in the limited local-reference table of the current
            // JNI frame.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
            }
        }


        /// <summary>
        /// Same marshaling as the one-argument DeserializeCollection; only the Java method called
        /// differs, and how it treats nulls is decided in Java.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, string>> DeserializeNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                // Takes ownership of the returned ArrayList reference, exactly as the non-nullable
                // variant does.
                return global::Android.Runtime.JavaList<global::System.Collections.Generic.IDictionary<string, string>>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Fills a caller-supplied collection through the nullable Java variant; its argument
        /// conversion and cleanup match DeserializeCollection above.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::System.Collections.Generic.IDictionary<string, string>>? res)
        {
            // Conversion happens outside the try block, so a failure here leaves nothing to
            // delete.
            var native_res = global::Android.Runtime.JavaCollection<global::System.Collections.Generic.IDictionary<string, string>>.ToLocalJniHandle (res);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                // The descriptor ends in V, so InvokeVoidMethod is used and nothing is wrapped
                // afterwards.
                _members.StaticMethods.InvokeVoidMethod ("deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::System.GC.KeepAlive (reader);
                global::System.GC.KeepAlive (res);
            // Releases the converted collection reference once Java has returned.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
            }
        }


        /// <summary>
        /// Writes a string map through the Java class using the given writer; the managed
        /// dictionary is first turned into a Java Map reference.
        /// </summary>
        [global::Android.Runtime.Register ("serialize", "(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize (global::System.Collections.Generic.IDictionary<string, string>? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            // Converts the dictionary to a local Java Map reference, which Java needs in place of
            // a managed dictionary; the finally block deletes it.
            var native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                // A null writer is sent as a zero handle, that is Java null.
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                _members.StaticMethods.InvokeVoidMethod ("serialize.(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                // KeepAlive on value and sw prevents either wrapper from being collected while
                // Java still uses the handles taken from them.
                global::System.GC.KeepAlive (value);
                global::System.GC.KeepAlive (sw);
            // Frees the Map reference created before the try block; this is the only cleanup the
            // conversion needs.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }


        /// <summary>
        /// Identical marshaling to Serialize; only the Java method name differs, so any difference
        /// in how null maps are written comes from Java.
        /// </summary>
        [global::Android.Runtime.Register ("serializeNullable", "(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable (global::System.Collections.Generic.IDictionary<string, string>? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            // Same conversion as in Serialize, and it is deleted the same way in the finally
            // block.
            var native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                _members.StaticMethods.InvokeVoidMethod ("serializeNullable.(Ljava/util/Map;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                global::System.GC.KeepAlive (value);
                global::System.GC.KeepAlive (sw);
            // Releases the converted map reference after the call.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }

    }

    /// <summary>
    /// Concrete subclass registered under the same Java class name, so the runtime has a type it
    /// can construct when a Java MapConverter reference has to appear as a managed object.
    /// </summary>
    [global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/MapConverter", DoNotGenerateAcw=true)]
    internal class MapConverterInvoker : MapConverter
    {
        /// <summary>
        /// Only forwards the handle and ownership mode; the invoker adds no state of its own.
        /// </summary>
        public MapConverterInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Points the invoker at its own table, keyed to the invoker type, instead of the base
        /// class's table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            get { return _members; }
        }

        /// <summary>
        /// Reports the invoker as the managed type for this layer; ThresholdClass is inherited from
        /// MapConverter.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            get { return _members.ManagedPeerType; }
        }
        /// <summary>
        /// Separate table for the same Java class, created with the invoker type so lookups made on
        /// behalf of invoker instances resolve against this type.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/MapConverter", typeof (MapConverterInvoker));
    }
}

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    /// <summary>
    /// Binds the second converter to its existing Java class without producing a Java wrapper; it
    /// handles network addresses and URIs in the same way MapConverter handles maps.
    /// </summary>
    [Register("com/bugsnag/android/repackaged/dslplatform/json/NetConverter", DoNotGenerateAcw=true)]
    public abstract class NetConverter : Java.Lang.Object
    {
        /// <summary>
        /// Method lookup table for the NetConverter Java class; every static call below resolves
        /// through it by name and descriptor.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/NetConverter", typeof (NetConverter));

        /// <summary>
        /// JNI class handle owned by the table; it must not be deleted by callers.
        /// </summary>
        internal static nint class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Supplies this class's table to the runtime for instance-level lookups.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)] public override Java.Interop.JniPeerMembers JniPeerMembers { [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)] get { return _members; } }

        /// <summary>
        /// Managed type of this binding layer, compared against the instance's runtime type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)] protected override global::System.Type ThresholdType { [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)] get { return _members.ManagedPeerType; } }

        /// <summary>
        /// Java class handle paired with ThresholdType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)] protected override nint ThresholdClass { [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)] get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Wraps an existing Java object, and the transfer mode decides who releases the incoming
        /// reference.
        /// </summary>
        protected NetConverter (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java NetConverter through its no-argument constructor unless a peer is
        /// already attached.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe NetConverter () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer already exists, which avoids a second, unreferenced
            // Java object.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Uses the runtime type so a subclass is created as its own Java type.
            Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Adopts the new local reference as this wrapper's handle before the constructor runs.
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // Runs the Java ()V constructor on the allocated object.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }


        /// <summary>
        /// Reads one InetAddress through the Java class and returns the wrapped result.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeIp", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/net/InetAddress;", "")]
        public static unsafe global::Java.Net.InetAddress? DeserializeIp (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // Null reader becomes a zero handle, that is Java null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeIp.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/net/InetAddress;", __args);
                // GetObject returns null for a zero handle, which matches the nullable return
                // type; otherwise it takes ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps reader reachable until the Java call returns.
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Reads a list of addresses; the Java ArrayList is wrapped rather than copied element by
        /// element here.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeIpCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Java.Net.InetAddress>? DeserializeIpCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeIpCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                // The list wrapper owns the returned reference through TransferLocalRef.
                return global::Android.Runtime.JavaList<global::Java.Net.InetAddress>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Fills a caller-supplied collection with addresses through Java; the collection is
        /// converted to a Java reference first.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeIpCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeIpCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::Java.Net.InetAddress>? res)
        {
            // Done before the try block so the finally block never deletes a handle that was not
            // created.
            var native_res = global::Android.Runtime.JavaCollection<global::Java.Net.InetAddress>.ToLocalJniHandle (res);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                // Void Java method, so nothing is returned or wrapped.
                _members.StaticMethods.InvokeVoidMethod ("deserializeIpCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::System.GC.KeepAlive (reader);
                global::System.GC.KeepAlive (res);
            // Frees the converted collection reference after Java returns.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
            }
        }


        /// <summary>
        /// Nullable-list variant of DeserializeIpCollection with the same marshaling; null handling
        /// is left to the Java method.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeIpNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Java.Net.InetAddress>? DeserializeIpNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeIpNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                // Wraps and takes ownership of the returned ArrayList.
                return global::Android.Runtime.JavaList<global::Java.Net.InetAddress>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Caller-supplied collection variant for the nullable Java method, with the same
        /// conversion and cleanup as above.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeIpNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeIpNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::Java.Net.InetAddress>? res)
        {
            // Converted before the try block, and deleted in the finally block below.
            var native_res = global::Android.Runtime.JavaCollection<global::Java.Net.InetAddress>.ToLocalJniHandle (res);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                _members.StaticMethods.InvokeVoidMethod ("deserializeIpNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::System.GC.KeepAlive (reader);
                global::System.GC.KeepAlive (res);
            // Releases the local collection reference.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
            }
        }


        /// <summary>
        /// Reads one URI through the Java class; the marshaling matches DeserializeIp, with URI as
        /// the result type.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeUri", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/net/URI;", "")]
        public static unsafe global::Java.Net.URI? DeserializeUri (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeUri.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/net/URI;", __args);
                // Null for a zero handle, otherwise a wrapper that owns the returned reference.
                return global::Java.Lang.Object.GetObject<global::Java.Net.URI> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Reads a list of URIs as a Java ArrayList and wraps it.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeUriCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Java.Net.URI>? DeserializeUriCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeUriCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                // TransferLocalRef makes the list wrapper responsible for the reference.
                return global::Android.Runtime.JavaList<global::Java.Net.URI>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Fills a caller-supplied URI collection through Java.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeUriCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeUriCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::Java.Net.URI>? res)
        {
            // Turns the managed collection into a local Java reference that the finally block
            // deletes.
            var native_res = global::Android.Runtime.JavaCollection<global::Java.Net.URI>.ToLocalJniHandle (res);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                _members.StaticMethods.InvokeVoidMethod ("deserializeUriCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::System.GC.KeepAlive (reader);
                global::System.GC.KeepAlive (res);
            // Cleanup runs after both KeepAlive calls, once the Java method has returned.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
            }
        }


        /// <summary>
        /// Nullable-list variant for URIs; same marshaling as DeserializeUriCollection.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeUriNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Java.Net.URI>? DeserializeUriNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deserializeUriNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
                return global::Android.Runtime.JavaList<global::Java.Net.URI>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (reader);
            }
        }


        /// <summary>
        /// Caller-supplied collection variant for the nullable URI method.
        /// </summary>
        [global::Android.Runtime.Register ("deserializeUriNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeUriNullableCollection (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader, global::System.Collections.Generic.ICollection<global::Java.Net.URI>? res)
        {
            // Created before the try block so that only a successfully converted handle is
            // deleted.
            var native_res = global::Android.Runtime.JavaCollection<global::Java.Net.URI>.ToLocalJniHandle (res);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((reader == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_res);
                _members.StaticMethods.InvokeVoidMethod ("deserializeUriNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", __args);
            } finally {
                global::System.GC.KeepAlive (reader);
                global::System.GC.KeepAlive (res);
            // Frees the converted reference.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_res);
            }
        }


        /// <summary>
        /// Writes an InetAddress through the writer. Unlike the map overload, value is already a
        /// Java-backed wrapper, so its handle is passed directly and there is no local reference to
        /// delete.
        /// </summary>
        [global::Android.Runtime.Register ("serialize", "(Ljava/net/InetAddress;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize (global::Java.Net.InetAddress? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                // A null value is sent as Java null; the Java method decides how to write it.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                _members.StaticMethods.InvokeVoidMethod ("serialize.(Ljava/net/InetAddress;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                // These KeepAlive calls are the only cleanup, since no references were created
                // here.
                global::System.GC.KeepAlive (value);
                global::System.GC.KeepAlive (sw);
            }
        }


        /// <summary>
        /// URI overload of Serialize. A bare null literal as the first argument is ambiguous
        /// between this overload and the InetAddress one, so callers must cast it.
        /// </summary>
        [global::Android.Runtime.Register ("serialize", "(Ljava/net/URI;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize (global::Java.Net.URI? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                // The descriptor's first parameter type selects the Java URI overload, independent
                // of the managed overload chosen.
                _members.StaticMethods.InvokeVoidMethod ("serialize.(Ljava/net/URI;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                global::System.GC.KeepAlive (value);
                global::System.GC.KeepAlive (sw);
            }
        }


        /// <summary>
        /// Nullable write for an InetAddress, passing handles directly as Serialize does.
        /// </summary>
        [global::Android.Runtime.Register ("serializeNullable", "(Ljava/net/InetAddress;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable (global::Java.Net.InetAddress? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                // Selects the InetAddress overload of the Java serializeNullable by its
                // descriptor.
                _members.StaticMethods.InvokeVoidMethod ("serializeNullable.(Ljava/net/InetAddress;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                global::System.GC.KeepAlive (value);
                global::System.GC.KeepAlive (sw);
            }
        }


        /// <summary>
        /// Nullable write for a URI. As with Serialize, a null literal needs a cast to choose
        /// between the two managed overloads.
        /// </summary>
        [global::Android.Runtime.Register ("serializeNullable", "(Ljava/net/URI;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable (global::Java.Net.URI? value, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? sw)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((sw == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sw).Handle);
                // The descriptor picks the Java URI overload.
                _members.StaticMethods.InvokeVoidMethod ("serializeNullable.(Ljava/net/URI;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", __args);
            } finally {
                global::System.GC.KeepAlive (value);
                // Keeps both wrappers alive until Java has returned.
                global::System.GC.KeepAlive (sw);
            }
        }

    }

    /// <summary>
    /// Concrete subclass under the NetConverter Java name, so the runtime can surface Java
    /// instances as managed objects even though the base class is abstract.
    /// </summary>
    [global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/NetConverter", DoNotGenerateAcw=true)]
    internal class NetConverterInvoker : NetConverter
    {
        /// <summary>
        /// Forwards the handle and ownership to the base wrapper constructor.
        /// </summary>
        public NetConverterInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Returns the invoker's own table, not the base class's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            get { return _members; }
        }

        /// <summary>
        /// Reports the invoker type; the class handle comes from the inherited ThresholdClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            get { return _members.ManagedPeerType; }
        }
        /// <summary>
        /// Table for the NetConverter Java class, keyed to the invoker type.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/NetConverter", typeof (NetConverterInvoker));
    }
}

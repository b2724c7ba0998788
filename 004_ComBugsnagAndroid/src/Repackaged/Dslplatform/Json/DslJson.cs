/*
 * Exposes a Java JSON class to .NET through JNI, in both directions. Each managed method turns its
 * arguments into JNI references and calls the Java method named by its name-and-descriptor string
 * through the shared _members table, then wraps the returned reference as a managed object. The
 * static n_ callbacks let Java code call into a managed subclass that overrides a virtual method.
 * Get...Handler factories build these callbacks on demand and cache them in the cb_ fields. Byte
 * arrays are copied across the boundary and copied back after each call, so writes made on either
 * side reach the caller.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {
	public partial class DslJson : Java.Lang.Object {
		/// <summary>
		/// Peer-member table keyed by the Java class's JNI name. Every call below looks up its Java
		/// method through this table by a "name.(descriptor)return" string, so each string must
		/// match the Java class exactly or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/DslJson", typeof (DslJson));

		/// <summary>
		/// Hands the table to the Java.Lang.Object base so that member lookups for this wrapper
		/// resolve against this Java class and not against a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Handle of the Java class, which the base compares with an instance's actual class when
		/// deciding how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		/// <summary>
		/// Managed counterpart of ThresholdClass: the base compares it with GetType() to tell a
		/// plain wrapper from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether the wrapper takes over
		/// the given reference (TransferLocalRef, as used for return values below) or leaves it
		/// with the caller (DoNotTransfer, as used in the callbacks).
		/// </summary>
		protected DslJson (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed callbacks. Each field starts null and is set by
		/// its Get...Handler the first time the runtime asks for it, so each marshalling delegate
		/// is built once and then reused. The suffix spells out the Java parameters; for example,
		/// Ljava_lang_Class_arrayBI means (Class, byte[], int).
		/// </summary>
		static Delegate? cb_deserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_;
		static Delegate? cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_;
		static Delegate? cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayB;
		static Delegate? cb_deserializeList_Ljava_lang_Class_arrayBI;
		static Delegate? cb_deserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
		static Delegate? cb_deserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_;
		static Delegate? cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_;
		static Delegate? cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayB;
		static Delegate? cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_;
		static Delegate? cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayB;
		static Delegate? cb_deserialize_Ljava_lang_reflect_Type_arrayBI;
		static Delegate? cb_iterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_;
		static Delegate? cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_;
		static Delegate? cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayB;
		static Delegate? cb_iterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_;
		static Delegate? cb_iterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_;
		static Delegate? cb_newReader;
		static Delegate? cb_registerReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;
		static Delegate? cb_registerReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_;
		static Delegate? cb_registerWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;
		static Delegate? cb_registerWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_;
		static Delegate? cb_registerWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_;
		static Delegate? cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_;
		static Delegate? cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_;
		static Delegate? cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_;
		static Delegate? cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_;

		/// <summary>
		/// The third Register argument names the handler the runtime looks up when a managed
		/// subclass overrides this method.
		/// </summary>
		[Register ("newReader", "()Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;", "GetNewReaderHandler")]
		public virtual unsafe global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? NewReader ()
		{
			// The Java method takes no arguments, so null is passed instead of an argument block.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newReader.()Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;", this, null);
			// TransferLocalRef gives the returned local reference to the wrapper, which then frees
			// it. A Java null comes back as a managed null.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Runs when Java calls deserialize(Class, byte[], int) on an object whose managed type
		/// overrides Deserialize. It rebuilds managed views of the arguments, calls the virtual
		/// method, and returns a new local reference that the Java caller then owns.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_Class_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_body, int size)
		{
			// DoNotTransfer is used because these references belong to the Java caller's frame, so
			// the wrappers must not delete them.
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			// The Java byte array is copied into a new managed array. The override works on this
			// copy, not on Java's memory.
			byte[]? body = (byte[]?) JNIEnv.GetArray (native_body, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// ToLocalJniHandle makes a fresh local reference, so the result stays valid for Java
			// even after its managed wrapper is collected.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, body, size));
			// Writes any changes the override made to body back into the Java array, so the Java
			// caller sees them.
			if (body != null)
				JNIEnv.CopyArray (body, native_body);
			return __ret;
		}
		/// <summary>
		/// The descriptor (Ljava/lang/Class;[BI)Ljava/lang/Object; reads as: parameters Class,
		/// byte[] ([B) and int (I), returning Object. It selects exactly one Java overload.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/Class;[BI)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_Class_arrayBIHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
		public unsafe virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Class? manifest, byte[]? body, int size)
		{
			// Copies the managed bytes into a new Java array. This creates a local reference,
			// which the finally block releases.
			IntPtr native_body = JNIEnv.NewArray (body);
			try {
				// Three JNI argument slots on the stack, in Java parameter order. The pointer is
				// valid only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null manifest is passed to Java as a null reference; it does not throw on the
				// managed side.
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_body);
				// size is passed unchanged. No check against body.Length happens here.
				__args [2] = new JniArgumentValue (size);
				// Dispatch goes through _members and the threshold members above. This lets a
				// Java-side override run, and keeps a managed override that calls base from
				// re-entering itself.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/Class;[BI)Ljava/lang/Object;", this, __args);
				// The Java return type is the erased type parameter TResult, so the result is
				// typed as Java.Lang.Object and callers must cast or convert it themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies back any bytes the Java side wrote into the array, then frees it. Both
				// steps run only for a non-null body, because only then did the code above create
				// an array to copy from.
				if (body != null) {
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				// Keeps the managed wrappers reachable until the Java call has returned, so a
				// finalizer cannot release their handles while Java is still using them.
				GC.KeepAlive (manifest);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Called by the runtime when it registers native methods for a managed subclass. The cast
		/// type _JniMarshal_PPLLL_L matches the callback's shape: two pointers (the JNI environment
		/// and this), three object references, and an object return.
		/// </summary>
		static Delegate GetDeserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_Handler ()
		{
			if (cb_deserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ == null)
				cb_deserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Deserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_);
			return cb_deserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Callback for the protected (Class, JsonReader, InputStream) overload. It follows the
		/// same steps as the byte-array callback, but has no array to copy back.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_json, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? json = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (native_json, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java InputStream as a .NET Stream for the override. It is a wrapper
			// around the Java stream, not a copy of its data.
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference for Java. A null result
			// becomes a Java null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, json, stream));
			return __ret;
		}
		/// <summary>
		/// Protected, so only subclasses can call or override this overload. Outside code uses the
		/// public overloads instead.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/io/InputStream;)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
		unsafe protected virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Class? manifest, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? json, global::System.IO.Stream? stream)
		{
			// Exposes the .NET stream to Java as an InputStream through a local reference. The
			// finally block deletes this reference whether the call returns or throws.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				// A null reader is passed to Java as null, the same way as manifest.
				__args [1] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				__args [2] = new JniArgumentValue (native_stream);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/io/InputStream;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the stream adapter's local reference. The .NET stream itself is neither
				// closed nor disposed here.
				JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (manifest);
				GC.KeepAlive (json);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Handler for deserialize(Class, InputStream). In PPLL_L, the two P slots are the JNI
		/// environment and this, and the two L slots are the class and the stream.
		/// </summary>
		static Delegate GetDeserialize_Ljava_lang_Class_Ljava_io_InputStream_Handler ()
		{
			if (cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_ == null)
				cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Deserialize_Ljava_lang_Class_Ljava_io_InputStream_);
			return cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Java-to-managed path for the public (Class, InputStream) overload. It wraps both
		/// arguments without taking ownership of them.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_Class_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, stream));
			return __ret;
		}
		/// <summary>
		/// The caller keeps ownership of stream: this method neither closes nor disposes it.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/Class;Ljava/io/InputStream;)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_Class_Ljava_io_InputStream_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
		public unsafe virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Class? manifest, global::System.IO.Stream? stream)
		{
			// The local reference is created before the try block, so the finally block can always
			// delete it.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/Class;Ljava/io/InputStream;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Handler for deserialize(Class, InputStream, byte[]). Its PPLLL_L shape has three
		/// reference slots: class, stream and buffer.
		/// </summary>
		static Delegate GetDeserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayBHandler ()
		{
			if (cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayB == null)
				cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Deserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayB);
			return cb_deserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayB;
		}

		/// <summary>
		/// Callback for (Class, InputStream, byte[]). The buffer is copied in, handed to the
		/// override, and then copied back so Java sees any bytes written into it.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_stream, IntPtr native_buffer)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			byte[]? buffer = (byte[]?) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, stream, buffer));
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			return __ret;
		}
		/// <summary>
		/// The buffer goes to the Java method as a copy. The finally block copies Java's writes
		/// back into the caller's array.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/Class;Ljava/io/InputStream;[B)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_Class_Ljava_io_InputStream_arrayBHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
		public unsafe virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Class? manifest, global::System.IO.Stream? stream, byte[]? buffer)
		{
			// Two local references are created before the try block, one for the stream and one
			// for the buffer. The finally block frees both.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				__args [2] = new JniArgumentValue (native_buffer);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/Class;Ljava/io/InputStream;[B)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The stream reference is always deleted. The buffer reference is freed only
				// inside the non-null check below.
				JNIEnv.DeleteLocalRef (native_stream);
				if (buffer != null) {
					// Copies the Java array back into buffer, so the caller's array reflects what
					// the Java method wrote.
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
				GC.KeepAlive (buffer);
			}
		}

		/// <summary>
		/// The _JniMarshal_PPLLI_L shape is the JNI environment, this, two references and an int,
		/// with an object return. This matches the parameters of
		/// n_Deserialize_Ljava_lang_reflect_Type_arrayBI.
		/// </summary>
		static Delegate GetDeserialize_Ljava_lang_reflect_Type_arrayBIHandler ()
		{
			if (cb_deserialize_Ljava_lang_reflect_Type_arrayBI == null)
				cb_deserialize_Ljava_lang_reflect_Type_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_Deserialize_Ljava_lang_reflect_Type_arrayBI);
			return cb_deserialize_Ljava_lang_reflect_Type_arrayBI;
		}

		/// <summary>
		/// Same steps as the Class version, except that manifest arrives as a
		/// java.lang.reflect.Type.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_reflect_Type_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_body, int size)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject<IType> returns a wrapper that implements the IType interface for whatever
			// Java class the reference has.
			global::Java.Lang.Reflect.IType? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			byte[]? body = (byte[]?) JNIEnv.GetArray (native_body, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, body, size));
			if (body != null)
				JNIEnv.CopyArray (body, native_body);
			return __ret;
		}
		/// <summary>
		/// Type overloads accept any java.lang.reflect.Type, not only a Class. The Java overload is
		/// chosen by the descriptor string, not by the argument's runtime class.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/reflect/Type;[BI)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_reflect_Type_arrayBIHandler")]
		public unsafe virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Reflect.IType? manifest, byte[]? body, int size)
		{
			IntPtr native_body = JNIEnv.NewArray (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The IType is cast to Java.Lang.Object to reach its Handle. A manifest whose
				// class does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException.
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_body);
				__args [2] = new JniArgumentValue (size);
				// The descriptor (Ljava/lang/reflect/Type;[BI) selects the Type overload even when
				// the argument is a Class.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/reflect/Type;[BI)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (body != null) {
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				GC.KeepAlive (manifest);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Handler for deserialize(Type, InputStream). It has the same two-reference PPLL_L shape
		/// as the Class version.
		/// </summary>
		static Delegate GetDeserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_Handler ()
		{
			if (cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_ == null)
				cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_);
			return cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Java-to-managed path for the (Type, InputStream) overload.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both references are borrowed from the Java frame, so the wrappers leave them in
			// place.
			global::Java.Lang.Reflect.IType? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, stream));
			return __ret;
		}
		/// <summary>
		/// Type-plus-stream form. As with the Class form, the stream stays open and remains owned
		/// by the caller.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/reflect/Type;Ljava/io/InputStream;)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_Handler")]
		public unsafe virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Reflect.IType? manifest, global::System.IO.Stream? stream)
		{
			// The adapter reference is created outside the try block; the finally block below
			// deletes it.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				// A null manifest is sent as a Java null. The Java method decides what that means.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/reflect/Type;Ljava/io/InputStream;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the adapter reference is freed here; stream itself stays usable by the
				// caller.
				JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Handler for deserialize(Type, InputStream, byte[]), with three reference slots.
		/// </summary>
		static Delegate GetDeserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayBHandler ()
		{
			if (cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayB == null)
				cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayB);
			return cb_deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for (Type, InputStream, byte[]). The buffer is copied in and then
		/// copied back after the override returns.
		/// </summary>
		static IntPtr n_Deserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_stream, IntPtr native_buffer)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Reflect.IType? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			// A copy of the Java buffer is made, so the override's writes reach Java only through
			// the CopyArray call below.
			byte[]? buffer = (byte[]?) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (manifest, stream, buffer));
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			return __ret;
		}
		/// <summary>
		/// Managed-to-Java form that takes a Type, a stream and a buffer.
		/// </summary>
		[global::Android.Runtime.Register ("deserialize", "(Ljava/lang/reflect/Type;Ljava/io/InputStream;[B)Ljava/lang/Object;", "GetDeserialize_Ljava_lang_reflect_Type_Ljava_io_InputStream_arrayBHandler")]
		public unsafe virtual global::Java.Lang.Object? Deserialize (global::Java.Lang.Reflect.IType? manifest, global::System.IO.Stream? stream, byte[]? buffer)
		{
			// Two local references are created here, and the finally block deletes both.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				__args [2] = new JniArgumentValue (native_buffer);
				// Dispatch goes through _members, so the Type overload runs in the Java class or
				// in a Java subclass.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserialize.(Ljava/lang/reflect/Type;Ljava/io/InputStream;[B)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the stream adapter reference first. The buffer is handled only when it
				// is non-null.
				JNIEnv.DeleteLocalRef (native_stream);
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
				GC.KeepAlive (buffer);
			}
		}

		/// <summary>
		/// Deprecated static form. It has no instance, so it calls through StaticMethods, cannot be
		/// overridden, and its Register entry has an empty handler name.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("deserializeList", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Java.Lang.Object>? DeserializeList (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				// The Java method returns an ArrayList. InvokeObjectMethod with no this makes a
				// static call with the single reader argument.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("deserializeList.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", __args);
				// The result is wrapped as a JavaList<Java.Lang.Object>, so elements come back as
				// Java.Lang.Object and must be cast by the caller.
				return global::Android.Runtime.JavaList<global::Java.Lang.Object>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps reader alive until the static call returns, so its handle stays valid for
				// Java.
				GC.KeepAlive (reader);
			}
		}

		/// <summary>
		/// Handler for deserializeList(Class, byte[], int). It has the same PPLLI_L shape as the
		/// int-taking Type overload.
		/// </summary>
		static Delegate GetDeserializeList_Ljava_lang_Class_arrayBIHandler ()
		{
			if (cb_deserializeList_Ljava_lang_Class_arrayBI == null)
				cb_deserializeList_Ljava_lang_Class_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_DeserializeList_Ljava_lang_Class_arrayBI);
			return cb_deserializeList_Ljava_lang_Class_arrayBI;
		}

		/// <summary>
		/// Runs when Java calls deserializeList(Class, byte[], int) on a managed subclass. It
		/// returns the override's list to Java.
		/// </summary>
		static IntPtr n_DeserializeList_Ljava_lang_Class_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_body, int size)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			byte[]? body = (byte[]?) JNIEnv.GetArray (native_body, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// JavaList.ToLocalJniHandle converts the override's IList into a Java List reference
			// for the caller. A null list becomes a Java null.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.DeserializeList (manifest, body, size));
			// Copies the override's writes to body back into the Java array after the call.
			if (body != null)
				JNIEnv.CopyArray (body, native_body);
			return __ret;
		}
		/// <summary>
		/// Returns a non-generic IList because the Java element type is the erased parameter
		/// TResult.
		/// </summary>
		[global::Android.Runtime.Register ("deserializeList", "(Ljava/lang/Class;[BI)Ljava/util/List;", "GetDeserializeList_Ljava_lang_Class_arrayBIHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
		public unsafe virtual global::System.Collections.IList? DeserializeList (global::Java.Lang.Class? manifest, byte[]? body, int size)
		{
			// The bytes are copied into a new Java array. The finally block copies them back and
			// frees the array.
			IntPtr native_body = JNIEnv.NewArray (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_body);
				__args [2] = new JniArgumentValue (size);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserializeList.(Ljava/lang/Class;[BI)Ljava/util/List;", this, __args);
				// JavaList.FromJniHandle takes over the returned local reference and wraps it as a
				// .NET IList.
				return global::Android.Runtime.JavaList.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs only when a Java array was made from a non-null body. It copies the array
				// back into body and then releases it.
				if (body != null) {
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				GC.KeepAlive (manifest);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Handler for the protected deserializeList(Class, JsonReader, InputStream) overload.
		/// </summary>
		static Delegate GetDeserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_Handler ()
		{
			if (cb_deserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ == null)
				cb_deserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_DeserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_);
			return cb_deserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Java-to-managed path for the protected list overload, using a reader and a stream.
		/// </summary>
		static IntPtr n_DeserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_json, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? json = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (native_json, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			// The list the override returns is converted into a local reference that the Java
			// caller will own.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.DeserializeList (manifest, json, stream));
			return __ret;
		}
		/// <summary>
		/// Protected list overload. Subclasses can call or override it, while public callers use
		/// the other list forms.
		/// </summary>
		[global::Android.Runtime.Register ("deserializeList", "(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/io/InputStream;)Ljava/util/List;", "GetDeserializeList_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
		unsafe protected virtual global::System.Collections.IList? DeserializeList (global::Java.Lang.Class? manifest, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? json, global::System.IO.Stream? stream)
		{
			// The stream adapter's local reference is created before the try block so the finally
			// block can always delete it.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				__args [2] = new JniArgumentValue (native_stream);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deserializeList.(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/io/InputStream;)Ljava/util/List;", this, __args);
				// Wraps the returned Java List as an IList and takes over its local reference.
				return global::Android.Runtime.JavaList.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the adapter reference. The reader and the stream stay owned by the caller.
				JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (manifest);
				GC.KeepAlive (json);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Handler for deserializeList(Class, InputStream), with the PPLL_L shape: environment,
		/// this and two references.
		/// </summary>
		static Delegate GetDeserializeList_Ljava_lang_Class_Ljava_io_InputStream_Handler ()
		{
			if (cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_ == null)
				cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DeserializeList_Ljava_lang_Class_Ljava_io_InputStream_);
			return cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Java-to-managed path for deserializeList(Class, InputStream). It borrows both references
		/// from the Java frame.
		/// </summary>
		static IntPtr n_DeserializeList_Ljava_lang_Class_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			// Returns the override's list as a fresh Java List reference. If the override returns
			// null, Java receives null.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.DeserializeList (manifest, stream));
			return __ret;
		}
	}
}

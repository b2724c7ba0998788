/*
 * Exposes a Java JSON library's collection reading, object reading and iterator streaming methods
 * to C# over JNI. Each wrapper packs its arguments into a stack array of JNI values and calls the
 * Java method named by its exact name-and-signature string. It then wraps the returned local
 * reference as a managed object. In a finally block it frees temporary references and keeps its
 * arguments alive. Virtual methods come with a static handler getter and an n_ callback, which the
 * Register attribute names so that calls made on the Java side reach managed overrides. Byte
 * buffers are copied in both directions so writes on either side reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {
	/// <java-name>
	/// com/bugsnag/android/repackaged/dslplatform/json/DslJson
	/// </java-name>
	public partial class DslJson : global::Java.Lang.Object {


		/// <summary>
		/// Binds the two-argument Java deserializeList that reads a list of the given class from an
		/// input stream; the third Register argument names the handler getter used when a managed
		/// subclass overrides this virtual method.
		/// </summary>
		[global::Android.Runtime.Register ("deserializeList", "(Ljava/lang/Class;Ljava/io/InputStream;)Ljava/util/List;", "GetDeserializeList_Ljava_lang_Class_Ljava_io_InputStream_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "TResult" })]
		public unsafe virtual global::System.Collections.IList? DeserializeList (global::Java.Lang.Class? manifest, global::System.IO.Stream? stream) {
			// The name plus JNI descriptor selects one exact Java overload; it must match the Java
			// signature character for character, or the method lookup fails at call time.
			const string __id = "deserializeList.(Ljava/lang/Class;Ljava/io/InputStream;)Ljava/util/List;";
			// Wraps the managed stream in a Java InputStream adapter and returns a local reference
			// to it, which this method owns and deletes in the finally block.
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null manifest becomes IntPtr.Zero, which Java receives as null; otherwise the
				// peer's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				// Virtual dispatch, so a Java-side override of deserializeList runs instead of the
				// base implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// then owns it, so it must not be deleted here as well.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only releases this frame's reference to the adapter; if Java kept the adapter it
				// still holds its own reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				// After .Handle was read nothing else uses these peers, so without KeepAlive the
				// collector could finalize them and invalidate their handles while the Java call
				// still runs.
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Creates the JNI-callable delegate on first request and caches it in a static field, so
		/// each later registration reuses the same delegate; the pattern repeats for every handler
		/// getter below.
		/// </summary>
		static Delegate GetDeserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayBHandler ()
		{
			if (cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayB == null)
				cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_DeserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayB));
			return cb_deserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayB;
		}

		/// <summary>
		/// Entry point reached from Java: converts the raw handles to managed objects, calls the
		/// virtual three-argument DeserializeList so a managed override runs, and returns a local
		/// reference to the result for the Java caller.
		/// </summary>
		static global::System.IntPtr n_DeserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayB (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_manifest, global::System.IntPtr native_stream, global::System.IntPtr native_buffer)
		{
			// DoNotTransfer because these handles belong to the Java caller's frame; the managed
			// wrappers only borrow them and must not delete them.
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream? stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a new managed array, so the override works on a copy
			// rather than on Java memory.
			byte[]? buffer = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Converts the managed list back to a Java list handle, which becomes the Java
			// method's return value.
			global::System.IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.DeserializeList (manifest, stream, buffer));
			// Copies the managed buffer back into the Java array so bytes the override wrote are
			// visible to the Java caller; skipped when no array was passed.
			if (buffer != null)
				global::Android.Runtime.JNIEnv.CopyArray (buffer, native_buffer);
			return __ret;
		}

		/// <summary>
		/// Binds the overload that also takes a caller-supplied byte array, which the Java method
		/// may use as a working buffer while reading the stream.
		/// </summary>
		[global::Android.Runtime.Register ("deserializeList", "(Ljava/lang/Class;Ljava/io/InputStream;[B)Ljava/util/List;", "GetDeserializeList_Ljava_lang_Class_Ljava_io_InputStream_arrayBHandler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "TResult" })]
		public unsafe virtual global::System.Collections.IList? DeserializeList (global::Java.Lang.Class? manifest, global::System.IO.Stream? stream, byte[]? buffer) {
			const string __id = "deserializeList.(Ljava/lang/Class;Ljava/io/InputStream;[B)Ljava/util/List;";
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			// Creates a Java byte array holding a copy of the managed buffer; the Java method sees
			// and writes only this copy.
			IntPtr native_buffer   = JNIEnv.NewArray (buffer);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				__args [2] = new JniArgumentValue (native_buffer);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The list wrapper takes ownership of the returned local reference.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				// The Java array exists only when a managed buffer was given, so both the
				// copy-back and the delete are guarded by the same null check.
				if (buffer != null) {
					// Copies the Java array's contents back into the caller's buffer, so data
					// written on the Java side reaches the managed array; it runs in finally, so
					// this also happens when the call throws.
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
				GC.KeepAlive (buffer);
			}
		}


		/// <summary>
		/// Static binding with an empty connector, so it has no handler and cannot be overridden
		/// from managed code; it is marked obsolete to match its deprecated Java counterpart.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("deserializeMap", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/LinkedHashMap;", "")]
		public unsafe static global::Java.Util.LinkedHashMap? DeserializeMap (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
		{
			const string __id = "deserializeMap.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/LinkedHashMap;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (reader == null ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				// Static invocation: no instance is passed, only the single reader argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned local reference as a LinkedHashMap peer, which takes
				// ownership of that reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedHashMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (reader);
			}
		}

		/// <summary>
		/// Same static pattern as DeserializeMap but returns the value as a plain Java object,
		/// whose runtime type depends on what the reader held.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("deserializeObject", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;", "")]
		public unsafe static global::Java.Lang.Object? DeserializeObject (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? reader)
		{
			const string __id = "deserializeObject.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (reader == null ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (reader);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate that routes Java calls of deserializeWith to the
		/// n_ callback below.
		/// </summary>
		static Delegate GetDeserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Handler ()
		{
			if (cb_deserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ == null)
				cb_deserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DeserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_));
			return cb_deserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
		}

		/// <summary>
		/// Java-to-managed bridge for deserializeWith: wraps the type and reader handles without
		/// taking ownership, calls the virtual method and returns a new local reference to its
		/// result.
		/// </summary>
		static global::System.IntPtr n_DeserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_manifest, global::System.IntPtr native_json)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Reflect.IType manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader json = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (native_json, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a fresh local reference that the Java caller receives as
			// the return value.
			global::System.IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeserializeWith (manifest, json));
			return __ret;
		}

		/// <summary>
		/// Protected virtual, so subclasses can override how a value of a reflected Java type is
		/// read from a JsonReader; Java calls reach the override through the handler named in
		/// Register.
		/// </summary>
		[global::Android.Runtime.Register ("deserializeWith", "(Ljava/lang/reflect/Type;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;", "GetDeserializeWith_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Handler")]
		protected unsafe virtual global::Java.Lang.Object? DeserializeWith (global::Java.Lang.Reflect.IType? manifest, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? json)
		{
			const string __id = "deserializeWith.(Ljava/lang/reflect/Type;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (json == null ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// Virtual dispatch picks up any Java or managed override of deserializeWith.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (manifest);
				GC.KeepAlive (json);
			}
		}

		/// <summary>
		/// Empty connector and non-virtual call: this binding cannot be overridden from managed
		/// code and always runs the Java implementation declared on this class.
		/// </summary>
		[global::Android.Runtime.Register ("getDefault", "(Ljava/lang/reflect/Type;)Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object? GetDefault (global::Java.Lang.Reflect.IType? manifest)
		{
			const string __id = "getDefault.(Ljava/lang/reflect/Type;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				// InvokeNonvirtualObjectMethod bypasses overrides in Java subclasses, matching the
				// non-virtual C# declaration.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (manifest);
			}
		}

		/// <summary>
		/// Non-virtual, protected binding that asks the Java object for the reader used to read
		/// instances of the given class; the result is exposed through the IReadJsonObject
		/// interface wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("getObjectReader", "(Ljava/lang/Class;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;", "")]
		protected unsafe global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject? GetObjectReader (global::Java.Lang.Class? manifest)
		{
			const string __id = "getObjectReader.(Ljava/lang/Class;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject returns an interface peer for the Java object and takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (manifest);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the three-argument iterateOver that takes a
		/// class, a reader and an input stream.
		/// </summary>
		static Delegate GetIterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_Handler ()
		{
			if (cb_iterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ == null)
				cb_iterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_IterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_));
			return cb_iterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Bridge from Java: wraps the class, reader and stream handles without taking ownership,
		/// calls the virtual IterateOver and returns a local reference to the iterator it produces.
		/// </summary>
		static global::System.IntPtr n_IterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_manifest, global::System.IntPtr native_json, global::System.IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader json = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (native_json, JniHandleOwnership.DoNotTransfer)!;
			// InputStreamInvoker presents the Java InputStream as a managed Stream, so a managed
			// override reads from it through the usual Stream API.
			global::System.IO.Stream stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			global::System.IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IterateOver (manifest, json, stream));
			return __ret;
		}

		/// <summary>
		/// Protected virtual overload that reads elements of the given class from the stream
		/// through a supplied JsonReader and returns them as a Java iterator.
		/// </summary>
		[global::Android.Runtime.Register ("iterateOver", "(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/io/InputStream;)Ljava/util/Iterator;", "GetIterateOver_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_io_InputStream_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "TResult" })]
		protected unsafe virtual global::Java.Util.IIterator? IterateOver (global::Java.Lang.Class? manifest, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? json, global::System.IO.Stream? stream)
		{
			const string __id = "iterateOver.(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/io/InputStream;)Ljava/util/Iterator;";
			// The adapter's local reference is deleted in finally; if the returned iterator reads
			// the stream lazily, the managed stream it wraps is still needed after this call
			// returns.
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (json == null ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				__args [2] = new JniArgumentValue (native_stream);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The iterator peer takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (manifest);
				GC.KeepAlive (json);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the two-argument iterateOver overload.
		/// </summary>
		static Delegate GetIterateOver_Ljava_lang_Class_Ljava_io_InputStream_Handler ()
		{
			if (cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_ == null)
				cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_IterateOver_Ljava_lang_Class_Ljava_io_InputStream_));
			return cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Bridge from Java for iterateOver(class, stream): unwraps both handles, calls the managed
		/// virtual method and returns its iterator as a new local reference.
		/// </summary>
		static global::System.IntPtr n_IterateOver_Ljava_lang_Class_Ljava_io_InputStream_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_manifest, global::System.IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			global::System.IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IterateOver (manifest, stream));
			return __ret;
		}

		/// <summary>
		/// Public overload that reads elements of the given class from the stream and returns them
		/// as a Java iterator.
		/// </summary>
		[global::Android.Runtime.Register ("iterateOver", "(Ljava/lang/Class;Ljava/io/InputStream;)Ljava/util/Iterator;", "GetIterateOver_Ljava_lang_Class_Ljava_io_InputStream_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "TResult" })]
		public unsafe virtual global::Java.Util.IIterator? IterateOver (global::Java.Lang.Class? manifest, global::System.IO.Stream? stream)
		{
			const string __id = "iterateOver.(Ljava/lang/Class;Ljava/io/InputStream;)Ljava/util/Iterator;";
			// Wraps the managed stream as a Java InputStream for the duration of the call; the
			// local reference is released in finally.
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the iterateOver overload that takes a byte
		/// buffer.
		/// </summary>
		static Delegate GetIterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayBHandler ()
		{
			if (cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayB == null)
				cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_IterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayB));
			return cb_iterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayB;
		}

		/// <summary>
		/// Bridge from Java: copies the Java byte array into a managed array, calls the virtual
		/// IterateOver, then copies the array back so the override's writes reach the Java caller.
		/// </summary>
		static global::System.IntPtr n_IterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayB (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_manifest, global::System.IntPtr native_stream, global::System.IntPtr native_buffer)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			byte[]? buffer = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::System.IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IterateOver (manifest, stream, buffer));
			// Skipped when Java passed null, since no managed array was made to copy from.
			if (buffer != null)
				global::Android.Runtime.JNIEnv.CopyArray (buffer, native_buffer);
			return __ret;
		}

		/// <summary>
		/// Same as the two-argument iterateOver, but also passes a caller-supplied byte array to
		/// the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("iterateOver", "(Ljava/lang/Class;Ljava/io/InputStream;[B)Ljava/util/Iterator;", "GetIterateOver_Ljava_lang_Class_Ljava_io_InputStream_arrayBHandler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "TResult" })]
		public unsafe virtual global::Java.Util.IIterator? IterateOver (global::Java.Lang.Class? manifest, global::System.IO.Stream? stream, byte[]? buffer)
		{
			const string __id = "iterateOver.(Ljava/lang/Class;Ljava/io/InputStream;[B)Ljava/util/Iterator;";
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			// Copies the managed buffer into a new Java array, which is what the Java method
			// receives and may write to.
			IntPtr native_buffer   = JNIEnv.NewArray (buffer);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				__args [2] = new JniArgumentValue (native_buffer);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				// Copy-back and delete only when a buffer was given, since only then was a Java
				// array created.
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
		/// Lazily creates and caches the delegate for the void iterateOver that writes from an
		/// iterator to an output stream.
		/// </summary>
		static Delegate GetIterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Handler ()
		{
			if (cb_iterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ == null)
				cb_iterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_IterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_));
			return cb_iterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_;
		}

		/// <summary>
		/// Bridge from Java: wraps the iterator, the output stream and the writer, then calls the
		/// managed virtual IterateOver; nothing is returned.
		/// </summary>
		static void n_IterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_iterator, global::System.IntPtr native_stream, global::System.IntPtr native_writer)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The iterator is not forced non-null, so a null from Java is passed on as null.
			global::Java.Util.IIterator? iterator = global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (native_iterator, JniHandleOwnership.DoNotTransfer);
			// OutputStreamInvoker presents the Java OutputStream as a managed Stream for a managed
			// override to write to.
			global::System.IO.Stream stream = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter writer = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			__this.IterateOver (iterator, stream, writer);
		}

		/// <summary>
		/// Binds the void overload that takes each element from the iterator and writes it to the
		/// output stream through the given JsonWriter.
		/// </summary>
		[global::Android.Runtime.Register ("iterateOver", "(Ljava/util/Iterator;Ljava/io/OutputStream;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "GetIterateOver_Ljava_util_Iterator_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
		public unsafe virtual void IterateOver (global::Java.Util.IIterator? iterator, global::System.IO.Stream? stream, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer)
		{
			const string __id = "iterateOver.(Ljava/util/Iterator;Ljava/io/OutputStream;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V";
			// Wraps the managed stream as a Java OutputStream, so the Java method's output lands
			// in the managed stream; the local reference is freed in finally.
			IntPtr native_stream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (stream);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (iterator == null ? IntPtr.Zero : ((global::Java.Lang.Object) iterator).Handle);
				__args [1] = new JniArgumentValue (native_stream);
				__args [2] = new JniArgumentValue (writer == null ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				// Void virtual call, so there is no returned reference to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (iterator);
				GC.KeepAlive (stream);
				GC.KeepAlive (writer);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the four-argument iterateOver that also takes
		/// the element class.
		/// </summary>
		static Delegate GetIterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Handler ()
		{
			if (cb_iterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ == null)
				cb_iterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLL_V (n_IterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_));
			return cb_iterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_;
		}

		/// <summary>
		/// Bridge from Java: wraps the iterator, class, output stream and writer handles without
		/// taking ownership and calls the managed four-argument IterateOver.
		/// </summary>
		static void n_IterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_iterator, global::System.IntPtr native_manifest, global::System.IntPtr native_stream, global::System.IntPtr native_writer)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.IIterator? iterator = global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (native_iterator, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class manifest = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream stream = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter writer = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			__this.IterateOver (iterator, manifest, stream, writer);
		}

		/// <summary>
		/// Like the three-argument writing overload, but also passes the element class to the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("iterateOver", "(Ljava/util/Iterator;Ljava/lang/Class;Ljava/io/OutputStream;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "GetIterateOver_Ljava_util_Iterator_Ljava_lang_Class_Ljava_io_OutputStream_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
		public unsafe virtual void IterateOver (global::Java.Util.IIterator? iterator, global::Java.Lang.Class? manifest, global::System.IO.Stream? stream, global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer)
		{
			const string __id = "iterateOver.(Ljava/util/Iterator;Ljava/lang/Class;Ljava/io/OutputStream;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V";
			IntPtr native_stream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (stream);
			try {
				// Four slots in Java parameter order: iterator, class, stream, writer; reordering
				// them would pass values to the wrong Java parameters.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (iterator == null ? IntPtr.Zero : ((global::Java.Lang.Object) iterator).Handle);
				__args [1] = new JniArgumentValue (manifest == null ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [2] = new JniArgumentValue (native_stream);
				__args [3] = new JniArgumentValue (writer == null ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
				GC.KeepAlive (iterator);
				GC.KeepAlive (manifest);
				GC.KeepAlive (stream);
				GC.KeepAlive (writer);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate through which Java calls of newReader reach
		/// managed code.
		/// </summary>
		static Delegate GetNewReaderHandler ()
		{
			if (cb_newReader == null)
				cb_newReader = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_NewReader));
			return cb_newReader;
		}

		/// <summary>
		/// Bridge from Java: wraps the instance handle, calls the managed NewReader and returns a
		/// new local reference to the reader it creates.
		/// </summary>
		static global::System.IntPtr n_NewReader (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NewReader ());
		}
	}
}

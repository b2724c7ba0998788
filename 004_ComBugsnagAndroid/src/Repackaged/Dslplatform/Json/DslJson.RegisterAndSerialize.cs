/*
 * Exposes a Java JSON object's registration and serialization methods to .NET by forwarding each
 * managed call through JNI to the matching Java method, looked up by name and signature.
 * Overridable methods work in both directions: a static getter lazily builds a cached delegate for
 * a native callback, and Java uses that callback to reach a managed override. Calls into Java put
 * object handles into a stack buffer, with null sent as a zero handle. Arguments are kept alive
 * until the call returns, and JNI references created along the way are released in finally blocks.
 * Java generics are erased to Class, Type and Object in these C# signatures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {
    public partial class DslJson : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for the Type-based registerReader overload. The delegate is built
		/// once and stored in its cb_ field, so later lookups return the same instance and it stays
		/// referenced for as long as native code may call it.
		/// </summary>
		static Delegate GetRegisterReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_Handler ()
		{
			// Checks for null first so that CreateDelegate runs only on the first request. The
			// Func arity matches the native callback: JNIEnv, this, manifest and reader in,
			// returned handle out.
			if (cb_registerReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_ == null)
				cb_registerReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_);
			return cb_registerReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_;
		}

		/// <summary>
		/// Native entry point called from Java when a managed subclass overrides the Type-based
		/// RegisterReader. It turns raw JNI handles into managed peers, calls the virtual managed
		/// method, and gives back a JNI handle.
		/// </summary>
		static IntPtr n_RegisterReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_reader)
		{
			// DoNotTransfer is used because these incoming handles belong to the JNI caller, so
			// the peers must not delete them. The null-forgiving operator only silences nullable
			// warnings and does nothing at run time.
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var manifest = global::Java.Lang.Object.GetObject<Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			var reader = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject> (native_reader, JniHandleOwnership.DoNotTransfer)!;
			try {
				// ToLocalJniHandle gives the returned reader back to Java as a new local
				// reference, which the Java side then owns. A null result goes back as a zero
				// handle.
				return JNIEnv.ToLocalJniHandle (__this.RegisterReader (manifest, reader));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the (Class, ReadObject) void overload of registerReader. The Java method has type
		/// parameters T and S extends T, which are dropped here, so any Class and any reader can be
		/// passed without compile-time type matching.
		/// </summary>
		[global::Android.Runtime.Register ("registerReader", "(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)V", "GetRegisterReader_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T", "S extends T"})]
		public virtual unsafe void RegisterReader (global::Java.Lang.Class? manifest, Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? reader)
		{
			// Method name plus JNI signature, used to resolve the Java method ID. It must match
			// the Java declaration exactly: V marks a void return, and the $ marks the nested
			// ReadObject type.
			const string __id = "registerReader.(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)V";
			try {
				// Two JNI argument slots on the stack, in the same order as the Java parameters.
				// This avoids a heap allocation on every call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null manifest is sent as a zero handle, which Java receives as null. Otherwise
				// the peer's Handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				// Virtual dispatch, so an override in a Java subclass, or a managed override
				// reached through the registered handler, is the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both peers reachable until the Java call has finished, so their handles
				// cannot be collected while Java is still using them.
				GC.KeepAlive (manifest);
				GC.KeepAlive (reader);
			}
		}

		/// <summary>
		/// Binds the Type-based registerReader overload, which returns a ReadObject. Unlike the
		/// Class overload, it names a handler, so a managed subclass can override it and receive
		/// calls from Java.
		/// </summary>
		[global::Android.Runtime.Register ("registerReader", "(Ljava/lang/reflect/Type;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;", "GetRegisterReader_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ReadObject_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? RegisterReader (global::Java.Lang.Reflect.IType? manifest, Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? reader)
		{
			// The signature ends in a ReadObject return type, which separates this overload from
			// the void Class-based one sharing the name registerReader.
			const string __id = "registerReader.(Ljava/lang/reflect/Type;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue ((reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reader).Handle);
				// InvokeVirtualObjectMethod returns a JniObjectReference that holds a local
				// reference to the Java result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef passes that local reference to the managed wrapper, which takes
				// responsibility for releasing it. A null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (manifest);
				GC.KeepAlive (reader);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for registerReaderFactory's native callback. The Func returns bool,
		/// which matches the Java boolean (Z) result.
		/// </summary>
		static Delegate GetRegisterReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_Handler ()
		{
			if (cb_registerReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_ == null)
				cb_registerReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RegisterReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_);
			return cb_registerReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;
		}

		/// <summary>
		/// Java calls this when a managed override of RegisterReaderFactory exists. It wraps the
		/// factory handle and passes the override's boolean result straight back.
		/// </summary>
		static bool n_RegisterReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_factory)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var factory = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.IConverterFactory> (native_factory, JniHandleOwnership.DoNotTransfer)!;
			// No handle conversion is needed for the result, because a bool crosses JNI as a
			// primitive.
			bool __ret = __this.RegisterReaderFactory (factory);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds registerReaderFactory, which takes a ConverterFactory and returns a Java boolean.
		/// What that boolean means is decided on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("registerReaderFactory", "(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$ConverterFactory;)Z", "GetRegisterReaderFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_Handler")]
		public virtual unsafe bool RegisterReaderFactory (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.IConverterFactory? factory)
		{
			const string __id = "registerReaderFactory.(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$ConverterFactory;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((factory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
				// InvokeVirtualBooleanMethod returns the primitive directly, so there is no
				// reference to release afterwards.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (factory);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for the Class-based registerWriter. It is an Action because
		/// the Java method returns void.
		/// </summary>
		static Delegate GetRegisterWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_Handler ()
		{
			if (cb_registerWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_ == null)
				cb_registerWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_);
			return cb_registerWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_;
		}

		/// <summary>
		/// Native entry point for the void registerWriter(Class, WriteObject) override. It resolves
		/// the peers and calls the managed method, returning nothing.
		/// </summary>
		static void n_RegisterWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_writer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var manifest = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			// Any exception thrown here is left to the delegate wrapper made by
			// JNINativeWrapper.CreateDelegate.
			__this.RegisterWriter (manifest, writer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the void registerWriter(Class, WriteObject) overload. The single Java type
		/// parameter T, which links the class to its writer, is not enforced in C#.
		/// </summary>
		[global::Android.Runtime.Register ("registerWriter", "(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;)V", "GetRegisterWriter_Ljava_lang_Class_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe void RegisterWriter (global::Java.Lang.Class? manifest, Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject? writer)
		{
			// The signature ends in V for void, which separates this from the Type-based
			// registerWriter that returns a WriteObject.
			const string __id = "registerWriter.(Ljava/lang/Class;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (manifest);
				GC.KeepAlive (writer);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for the Type-based registerWriter overload, whose native
		/// side returns an object handle.
		/// </summary>
		static Delegate GetRegisterWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_Handler ()
		{
			if (cb_registerWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_ == null)
				cb_registerWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_);
			return cb_registerWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_;
		}

		/// <summary>
		/// Java calls this for a managed override of the Type-based RegisterWriter. It wraps the
		/// three handles without taking ownership of them and returns the override's writer to
		/// Java.
		/// </summary>
		static IntPtr n_RegisterWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manifest, IntPtr native_writer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var manifest = global::Java.Lang.Object.GetObject<Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			try {
				// The returned WriteObject becomes a fresh local reference owned by the Java
				// caller. A null writer becomes a zero handle.
				return JNIEnv.ToLocalJniHandle (__this.RegisterWriter (manifest, writer));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds registerWriter(Type, WriteObject), which returns a WriteObject. The argument and
		/// result handling mirrors the Type-based RegisterReader.
		/// </summary>
		[global::Android.Runtime.Register ("registerWriter", "(Ljava/lang/reflect/Type;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;", "GetRegisterWriter_Ljava_lang_reflect_Type_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_WriteObject_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject? RegisterWriter (global::Java.Lang.Reflect.IType? manifest, Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject? writer)
		{
			const string __id = "registerWriter.(Ljava/lang/reflect/Type;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [1] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference as a managed peer. Java's null
				// maps to a null result.
				return global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter.IWriteObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (manifest);
				GC.KeepAlive (writer);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for registerWriterFactory. It has the same bool-returning
		/// shape as the reader factory callback.
		/// </summary>
		static Delegate GetRegisterWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_Handler ()
		{
			if (cb_registerWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_ == null)
				cb_registerWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RegisterWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_);
			return cb_registerWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;
		}

		/// <summary>
		/// Java calls this for a managed override of RegisterWriterFactory, and the override's
		/// boolean result is passed back unchanged.
		/// </summary>
		static bool n_RegisterWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_factory)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var factory = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.IConverterFactory> (native_factory, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RegisterWriterFactory (factory);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds registerWriterFactory, the writer-side counterpart of RegisterReaderFactory, with
		/// the same argument and boolean result handling.
		/// </summary>
		[global::Android.Runtime.Register ("registerWriterFactory", "(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$ConverterFactory;)Z", "GetRegisterWriterFactory_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_Handler")]
		public virtual unsafe bool RegisterWriterFactory (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.IConverterFactory? factory)
		{
			const string __id = "registerWriterFactory.(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$ConverterFactory;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((factory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
				// The boolean is read directly from the JNI call, and only the factory argument
				// needs to be kept alive.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (factory);
			}
		}

		/// <summary>
		/// This serialize overload has an empty connector and is not virtual, so managed subclasses
		/// cannot override it and Java has no callback to reach it.
		/// </summary>
		[global::Android.Runtime.Register ("serialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/lang/Object;)V", "")]
		public unsafe void Serialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer, global::Java.Lang.Object? value)
		{
			const string __id = "serialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Nonvirtual invocation runs the DslJson implementation of serialize(JsonWriter,
				// Object), even when the Java object's runtime class overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (writer);
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for the three-argument serialize. The Func has five IntPtr
		/// inputs (env, this, writer, manifest, value) and a bool result.
		/// </summary>
		static Delegate GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_Handler ()
		{
			if (cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_ == null)
				cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_);
			return cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java calls this for a managed override of Serialize(writer, manifest, value). Each
		/// handle is wrapped without taking ownership, and the override's boolean goes back to
		/// Java.
		/// </summary>
		static bool n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writer, IntPtr native_manifest, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			var manifest = global::Java.Lang.Object.GetObject<Java.Lang.Reflect.IType> (native_manifest, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer)!;
			// The value is wrapped as a plain Java.Lang.Object, so the override gets a general
			// peer and must inspect or cast it itself.
			bool __ret = __this.Serialize (writer, manifest, value);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds serialize(JsonWriter, Type, Object), which returns a Java boolean. The manifest is
		/// a reflect Type rather than a Class, so parameterized types can be described.
		/// </summary>
		[global::Android.Runtime.Register ("serialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/lang/reflect/Type;Ljava/lang/Object;)Z", "GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_lang_reflect_Type_Ljava_lang_Object_Handler")]
		public virtual unsafe bool Serialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer, global::Java.Lang.Reflect.IType? manifest, global::Java.Lang.Object? value)
		{
			const string __id = "serialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/lang/reflect/Type;Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				__args [1] = new JniArgumentValue ((manifest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manifest).Handle);
				__args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// The boolean result comes from Java's virtual dispatch and is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (writer);
				GC.KeepAlive (manifest);
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback delegate for the deprecated Collection overload of serialize. It
		/// carries the same Obsolete marking as the method it serves.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_Handler ()
		{
			if (cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_ == null)
				cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_);
			return cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_;
		}

		/// <summary>
		/// Java calls this when the deprecated Collection overload is overridden in managed code.
		/// It wraps the Java collection as an ICollection before calling the override.
		/// </summary>
		[global::System.Obsolete]
		static void n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writer, IntPtr native_collection)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			// JavaCollection.FromJniHandle wraps the incoming Java collection. DoNotTransfer
			// leaves the JNI caller's reference alone.
			var collection = global::Android.Runtime.JavaCollection.FromJniHandle (native_collection, JniHandleOwnership.DoNotTransfer);
			__this.Serialize (writer, collection);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the deprecated serialize(JsonWriter, Collection). Its elements are meant to be
		/// JsonObject, per the type parameter T extends JsonObject, but C# accepts any ICollection.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("serialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/util/Collection;)V", "GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_Collection_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject"})]
		public virtual unsafe void Serialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer, global::System.Collections.ICollection? collection)
		{
			const string __id = "serialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/util/Collection;)V";
			// Gets a JNI local reference for the collection before the call. This method owns that
			// reference and releases it in finally.
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				// The collection slot takes the raw converted handle rather than a peer's Handle,
				// because the conversion step has already produced a JNI reference.
				__args [1] = new JniArgumentValue (native_collection);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference from ToLocalJniHandle. Without this, each call would
				// use up a slot in the thread's local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				GC.KeepAlive (writer);
				GC.KeepAlive (collection);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback delegate for the deprecated List overload of serialize.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_Handler ()
		{
			if (cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_ == null)
				cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_);
			return cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls this for a managed override of the List overload. It wraps the Java list as
		/// an IList and discards nothing but the call's own state.
		/// </summary>
		[global::System.Obsolete]
		static void n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writer, IntPtr native_list)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.FromJniHandle wraps the Java list without taking ownership of the handle.
			var list = global::Android.Runtime.JavaList.FromJniHandle (native_list, JniHandleOwnership.DoNotTransfer);
			__this.Serialize (writer, list);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the deprecated serialize(JsonWriter, List). The element rule T extends JsonObject
		/// is not checked for the IList argument.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("serialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/util/List;)V", "GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_Ljava_util_List_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject"})]
		public virtual unsafe void Serialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer, global::System.Collections.IList? list)
		{
			const string __id = "serialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;Ljava/util/List;)V";
			// Gets the JNI list reference passed to Java. Like the collection overload, it is
			// freed in finally.
			var native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				__args [1] = new JniArgumentValue (native_list);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local list reference whether or not the Java call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				GC.KeepAlive (writer);
				GC.KeepAlive (list);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback delegate for the deprecated JsonObject array overload of
		/// serialize.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_Handler ()
		{
			if (cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_ == null)
				cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_);
			return cb_serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_;
		}

		/// <summary>
		/// Java calls this for a managed override of the array overload. The Java array is turned
		/// into a managed Object array, the override is called, and any changes are written back.
		/// </summary>
		[global::System.Obsolete]
		static void n_Serialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writer, IntPtr native_array)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetArray builds a managed array of Java.Lang.Object peers from the Java
			// array, so element changes made by the override are not yet visible to Java.
			var array = (global::Java.Lang.Object[]?) global::Android.Runtime.JNIEnv.GetArray (native_array, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.Serialize (writer, array);
			// Copies the managed elements back into the Java array so the Java caller sees any
			// replacements. This is skipped when the array came in as null.
			if (array != null)
				global::Android.Runtime.JNIEnv.CopyArray (array, native_array);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the deprecated serialize(JsonWriter, JsonObject[]). In C# it accepts any
		/// Java.Lang.Object[], and the Java signature requires JsonObject elements.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("serialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonObject;)V", "GetSerialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonWriter_arrayLcom_bugsnag_android_repackaged_dslplatform_json_JsonObject_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject"})]
		public virtual unsafe void Serialize (global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonWriter? writer, global::Java.Lang.Object[]? array)
		{
			const string __id = "serialize.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonObject;)V";
			// JNIEnv.NewArray creates a Java array holding the managed elements. This is the
			// handle Java receives and may change.
			var native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				__args [1] = new JniArgumentValue (native_array);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and release are both inside this check, so they run only when a
				// managed array was passed in.
				if (array != null) {
					// Copies the Java array's elements back into the managed array, so element
					// changes made on the Java side during serialize show up in the caller's
					// array.
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				GC.KeepAlive (writer);
				GC.KeepAlive (array);
			}
		}
	}
}

/*
 * Lets .NET code call, and implement, a Java JSON library's nested Fallback interface and its
 * Settings builder through JNI. Calls into Java go through one of two paths. IFallbackInvoker
 * wraps a Java object that Validate has confirmed implements Fallback, and resolves method IDs
 * against that object's class. Settings looks up Java methods in the static _members table by a
 * "name.signature" key. Calls from Java into managed overrides arrive at the static n_ methods,
 * whose delegates the Get...Handler methods build once and cache in static fields. Each Settings
 * setter returns a Settings wrapper for the Java result, so configuration calls can be chained.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using Android.Runtime;
using Java.Interop;
using Java.Nio;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    public partial class DslJson : Java.Lang.Object
    {
        [Register("com/bugsnag/android/repackaged/dslplatform/json/DslJson$Fallback", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson/IFallbackInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[] {"TContext"})]
        public partial interface IFallback : IJavaObject, IDisposable, IJavaPeerable
        {
            // Maps to the Java deserialize(Object, Type, byte[], int) that returns Object. Through
            // IFallbackInvoker the byte array is copied across and back again, so edits made on
            // the far side reach the caller's array; the int travels unchanged.
            Java.Lang.Object Deserialize(Java.Lang.Object p0, Java.Lang.Reflect.IType p1, byte[] p2, int p3);
            // Stream overload of deserialize. The invoker adapts the Stream to or from a Java
            // InputStream instead of copying bytes, so it needs no copy-back step.
            Java.Lang.Object Deserialize(Java.Lang.Object p0, Java.Lang.Reflect.IType p1, Stream p2);
            // Writes p0 to a Stream that stands for a Java OutputStream; the Java method returns
            // nothing.
            void Serialize(Java.Lang.Object p0, Stream p1);
        }

        [Register("com/bugsnag/android/repackaged/dslplatform/json/DslJson$ConverterFactory", DoNotGenerateAcw = true)]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[] {"T"})]
        public partial interface IConverterFactory : IJavaObject, IDisposable, IJavaPeerable
        {
        }

        internal partial class IFallbackInvoker : Java.Lang.Object, IFallback
        {
            /// <summary>
            /// Global reference to the wrapped object's runtime class, taken in the constructor and
            /// released in Dispose. Method IDs are resolved against it, so they come from the
            /// implementing class and not from the Fallback interface.
            /// </summary>
            IntPtr class_ref;
            /// <summary>
            /// Callback delegates shared by all instances. Each is built on first request by its
            /// Get...Handler method and reused afterwards; null means not yet built.
            /// </summary>
            static Delegate cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI;
            static Delegate cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_;
            static Delegate cb_serialize_Ljava_lang_Object_Ljava_io_OutputStream_;
            /// <summary>
            /// Per-instance method ID caches, filled on the first call of each method. IntPtr.Zero
            /// marks an ID not yet looked up, so each signature is resolved at most once per
            /// wrapper.
            /// </summary>
            IntPtr id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI;
            IntPtr id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_;
            IntPtr id_serialize_Ljava_lang_Object_Ljava_io_OutputStream_;

            /// <summary>
            /// Runs inside the base-constructor argument, so it acts before the wrapper takes the
            /// handle. A Java object that is not an instance of Fallback is rejected with an
            /// InvalidCastException naming both types, and nothing is wrapped.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, _members.JniPeerType.PeerReference.Handle))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.bugsnag.android.repackaged.dslplatform.json.DslJson.Fallback"));
                return handle;
            }

            /// <summary>
            /// Releases the global class reference before the base disposal. Zeroing the field
            /// afterwards makes a repeated Dispose skip the delete instead of freeing the same
            /// reference twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Wraps an existing Java Fallback object once Validate has accepted it, and keeps its
            /// class for later method lookups.
            /// </summary>
            public IFallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass yields a local reference that is valid only in the current JNI
                // frame. It is promoted to a global reference for the wrapper's lifetime, and the
                // local one is deleted at once so local references do not pile up.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Builds the delegate through which Java reaches the managed byte-array Deserialize.
            /// The cast fixes its shape to that of the n_ method below: two pointers, three object
            /// references and an int, returning a reference.
            /// </summary>
            static Delegate GetDeserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBIHandler()
            {
                if (cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI == null)
                    cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PPLLLI_L) n_Deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI);
                return cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI;
            }

            /// <summary>
            /// Entry point when Java calls deserialize on a managed implementation. Handles are
            /// wrapped with DoNotTransfer because Java still owns those local references. The Java
            /// byte array is copied into a new managed array before the call.
            /// </summary>
            static IntPtr n_Deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI(
                IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3
            )
            {
                var __this =
                    Java.Lang.Object.GetObject <IFallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject <Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = Java.Lang.Object.GetObject <Java.Lang.Reflect.IType>(native_p1,
                    JniHandleOwnership.DoNotTransfer);
                var p2 = (byte[]) JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
                // The managed Deserialize runs against the copy. Its result becomes a new local
                // reference that JNI hands back to Java as the return value.
                var __ret = JNIEnv.ToLocalJniHandle(__this.Deserialize(p0, p1, p2, p3));
                // A null Java array arrives as a null managed array and has nothing to copy back.
                // Otherwise, changes the implementation made to p2 are written into the Java
                // array; for example, if the implementation zeroes p2[0], the Java caller's
                // element 0 is zero afterwards.
                if (p2 != null)
                    JNIEnv.CopyArray(p2, native_p2);
                return __ret;
            }

            /// <summary>
            /// Calls deserialize on the wrapped Java object. p0 gets a fresh local reference, p2 is
            /// copied into a new Java byte array, p1 goes by its existing handle, and p3 goes as a
            /// plain int.
            /// </summary>
            public unsafe Java.Lang.Object Deserialize(Java.Lang.Object p0, Java.Lang.Reflect.IType p1, byte[] p2,
                int p3)
            {
                if (id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI == IntPtr.Zero)
                    id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI = JNIEnv.GetMethodID(class_ref,
                        "deserialize", "(Ljava/lang/Object;Ljava/lang/reflect/Type;[BI)Ljava/lang/Object;");
                IntPtr native_p0 = JNIEnv.ToLocalJniHandle(p0);
                IntPtr native_p2 = JNIEnv.NewArray(p2);
                // Four stack slots in Java parameter order; stackalloc memory ends with the call,
                // so it needs no cleanup.
                JValue *__args = stackalloc JValue[4];
                __args[0] = new JValue(native_p0);
                // No new reference is made for p1, so nothing is deleted for it later; a null p1
                // becomes a Java null.
                __args[1] = new JValue(((object) p1) == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
                __args[2] = new JValue(native_p2);
                __args[3] = new JValue(p3);
                // TransferLocalRef hands the returned local reference to the wrapper, which takes
                // over releasing it.
                var __rm = Java.Lang.Object.GetObject <Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle,
                        id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_arrayBI, __args),
                    JniHandleOwnership.TransferLocalRef);
                // Only references this method created are deleted; p1's handle still belongs to
                // its own wrapper.
                JNIEnv.DeleteLocalRef(native_p0);
                // After the call, the Java array's contents are copied into p2 so the managed
                // caller sees bytes the Java side changed, and then the temporary array reference
                // is released. With a null p2, both steps are skipped.
                if (p2 != null)
                {
                    JNIEnv.CopyArray(native_p2, p2);
                    JNIEnv.DeleteLocalRef(native_p2);
                }

                return __rm;
            }

            /// <summary>
            /// Lazily builds the delegate for the Stream overload, whose native shape has three
            /// object references and no int.
            /// </summary>
            static Delegate GetDeserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_Handler()
            {
                if (cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_ == null)
                    cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_ =
                        JNINativeWrapper.CreateDelegate(
                            (_JniMarshal_PPLLL_L) n_Deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_);
                return cb_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_;
            }

            /// <summary>
            /// Java-to-managed entry for the stream overload. The Java InputStream is wrapped as a
            /// .NET Stream, so no copy-back step follows the call.
            /// </summary>
            static IntPtr n_Deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_(
                IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2
            )
            {
                var __this =
                    Java.Lang.Object.GetObject <IFallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject <Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = Java.Lang.Object.GetObject <Java.Lang.Reflect.IType>(native_p1,
                    JniHandleOwnership.DoNotTransfer);
                var p2 = global::Android.Runtime.InputStreamInvoker.FromJniHandle(native_p2,
                    JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.Deserialize(p0, p1, p2));
            }

            /// <summary>
            /// Calls the Java stream overload. The .NET Stream is adapted into a Java InputStream
            /// reference that the Java method reads from.
            /// </summary>
            public unsafe Java.Lang.Object Deserialize(Java.Lang.Object p0, Java.Lang.Reflect.IType p1, Stream p2)
            {
                if (id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_ == IntPtr.Zero)
                    id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_ =
                        JNIEnv.GetMethodID(class_ref, "deserialize",
                            "(Ljava/lang/Object;Ljava/lang/reflect/Type;Ljava/io/InputStream;)Ljava/lang/Object;");
                IntPtr native_p0 = JNIEnv.ToLocalJniHandle(p0);
                IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p2);
                JValue *__args = stackalloc JValue[3];
                __args[0] = new JValue(native_p0);
                __args[1] = new JValue(((object) p1) == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
                __args[2] = new JValue(native_p2);
                var __rm = Java.Lang.Object.GetObject <Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle,
                        id_deserialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Ljava_io_InputStream_, __args),
                    JniHandleOwnership.TransferLocalRef);
                // Both references made before the call are deleted after it. p1 is again passed by
                // its own handle and needs no cleanup.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p2);
                return __rm;
            }

            /// <summary>
            /// Delegate for serialize, whose callback takes two object references and returns
            /// nothing.
            /// </summary>
            static Delegate GetSerialize_Ljava_lang_Object_Ljava_io_OutputStream_Handler()
            {
                if (cb_serialize_Ljava_lang_Object_Ljava_io_OutputStream_ == null)
                    cb_serialize_Ljava_lang_Object_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PPLL_V) n_Serialize_Ljava_lang_Object_Ljava_io_OutputStream_);
                return cb_serialize_Ljava_lang_Object_Ljava_io_OutputStream_;
            }

            /// <summary>
            /// Java-to-managed entry for serialize. The Java OutputStream is wrapped as a .NET
            /// Stream, so the managed implementation writes into it.
            /// </summary>
            static void n_Serialize_Ljava_lang_Object_Ljava_io_OutputStream_(
                IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1
            )
            {
                var __this =
                    Java.Lang.Object.GetObject <IFallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject <Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle(native_p1,
                    JniHandleOwnership.DoNotTransfer);
                __this.Serialize(p0, p1);
            }

            /// <summary>
            /// Calls the Java serialize. p1 is adapted into a Java OutputStream reference, which is
            /// deleted after the void call returns.
            /// </summary>
            public unsafe void Serialize(Java.Lang.Object p0, Stream p1)
            {
                if (id_serialize_Ljava_lang_Object_Ljava_io_OutputStream_ == IntPtr.Zero)
                    id_serialize_Ljava_lang_Object_Ljava_io_OutputStream_ = JNIEnv.GetMethodID(class_ref, "serialize",
                        "(Ljava/lang/Object;Ljava/io/OutputStream;)V");
                IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle(p1);
                JValue *__args = stackalloc JValue[2];
                // Unlike the Deserialize overloads, p0 goes by its existing handle and not a new
                // local reference, so only native_p1 needs deleting; a null p0 becomes a Java
                // null.
                __args[0] = new JValue(((object) p0) == null ? IntPtr.Zero : p0.Handle);
                __args[1] = new JValue(native_p1);
                JNIEnv.CallVoidMethod(Handle, id_serialize_Ljava_lang_Object_Ljava_io_OutputStream_, __args);
                JNIEnv.DeleteLocalRef(native_p1);
            }

            /// <summary>
            /// Names the Java Fallback interface. Validate uses its class reference for the
            /// instance check, and this static field is initialized before Validate first reads it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers(
                "com/bugsnag/android/repackaged/dslplatform/json/DslJson$Fallback", typeof(IFallbackInvoker));
        }

        [global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings",
            DoNotGenerateAcw = true)]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[] {"TContext"})]
        public partial class Settings : Java.Lang.Object
        {
            // Shared table for the Java Settings class. Every Settings call looks up its Java
            // method here by a key of the Java name, a dot and the JNI signature, as in
            // "limitDigitsBuffer.(I)L...Settings;".
            static readonly JniPeerMembers _members = new XAPeerMembers(
                "com/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings", typeof(Settings));

            // Hides the inherited class_ref and returns the class handle held by _members, so
            // Settings owns no global reference of its own and has nothing to release.
            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            // Points the base Java.Lang.Object machinery at this type's member table instead of
            // the base one.
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            // Together with ThresholdType, tells the base class which Java class and which managed
            // type this binding covers.
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            // Wraps a Java Settings that already exists, such as the one each setter returns;
            // transfer says whether the wrapper takes over the reference.
            protected Settings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Creates a new Java Settings through its no-argument constructor. If the base
            // constructor left a handle already attached, a Java peer exists and the body returns
            // without creating a second one.
            [global::Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe Settings() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                // The instance's runtime type is passed, not typeof(Settings), so creation follows
                // the actual subclass. The handle must be set before FinishCreateInstance runs the
                // Java constructor on it.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", ((object) this).GetType(), null);
                // SetHandle takes ownership of the local reference that StartCreateInstance
                // returned.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            // Cached delegate for Java calls to allowArrayFormat that must reach a managed
            // override; the handler named in that method's Register attribute builds it.
            static Delegate cb_allowArrayFormat_Z;

            static Delegate GetAllowArrayFormat_ZHandler()
            {
                if (cb_allowArrayFormat_Z == null)
                    cb_allowArrayFormat_Z = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PPZ_L) n_AllowArrayFormat_Z);
                return cb_allowArrayFormat_Z;
            }

            // Java-to-managed entry. Finds the managed Settings for the Java object, runs
            // AllowArrayFormat with the Java boolean, and returns the resulting Settings as a new
            // local reference.
            static IntPtr n_AllowArrayFormat_Z(
                IntPtr jnienv, IntPtr native__this, bool allowArrayFormat
            )
            {
                return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject <Settings>(jnienv, native__this,
                        JniHandleOwnership.DoNotTransfer)
                    .AllowArrayFormat(allowArrayFormat));
            }

            // Invokes the Java allowArrayFormat virtually, so an override in the Java class still
            // runs, then wraps the Settings it returns. For example, new
            // Settings().AllowArrayFormat(true).LimitDigitsBuffer(64) makes two Java calls, each
            // on the Settings the previous call returned.
            [Register("allowArrayFormat",
                "(Z)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;", "GetAllowArrayFormat_ZHandler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings AllowArrayFormat(
                bool allowArrayFormat
            )
            {
                const string __id = "allowArrayFormat.(Z)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(allowArrayFormat);
                // The single argument slot holds the flag, and _members resolves the Java method
                // named by __id.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                    __rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Delegate for Java calls to creatorMarker that must reach a managed override.
            static Delegate cb_creatorMarker_Ljava_lang_Class_Z;

            static Delegate GetCreatorMarker_Ljava_lang_Class_ZHandler()
            {
                if (cb_creatorMarker_Ljava_lang_Class_Z == null)
                    cb_creatorMarker_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PPLZ_L) n_CreatorMarker_Ljava_lang_Class_Z);
                return cb_creatorMarker_Ljava_lang_Class_Z;
            }

            // Wraps the Java Class argument without taking ownership, passes the boolean through,
            // and returns the managed result to Java as a new local reference.
            static IntPtr n_CreatorMarker_Ljava_lang_Class_Z(
                IntPtr jnienv, IntPtr native__this, IntPtr native_marker, bool expandVisibility
            )
            {
                var __this = Java.Lang.Object.GetObject <Settings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var __result = __this.CreatorMarker(
                    Java.Lang.Object.GetObject <Java.Lang.Class>(native_marker, JniHandleOwnership.DoNotTransfer),
                    expandVisibility);
                return JNIEnv.ToLocalJniHandle(__result);
            }

            // Passes marker by its existing handle, with a null marker becoming a Java null,
            // together with the expandVisibility flag, and wraps the Settings the Java method
            // returns.
            [Register("creatorMarker",
                "(Ljava/lang/Class;Z)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetCreatorMarker_Ljava_lang_Class_ZHandler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings CreatorMarker(
                Java.Lang.Class marker, bool expandVisibility
            )
            {
                try
                {
                    const string __id =
                        "creatorMarker.(Ljava/lang/Class;Z)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                    var __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(((object) marker) == null ? IntPtr.Zero : ((Java.Lang.Object) marker).Handle);
                    __args[1] = new JniArgumentValue(expandVisibility);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                        __rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Only marker's raw handle went to Java. This keeps the managed wrapper
                    // reachable until the call has finished, so it cannot be collected while Java
                    // still uses that handle.
                    GC.KeepAlive(marker);
                }
            }

            // Delegate for Java calls to doublePrecision that must reach a managed override.
            static Delegate cb_doublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_;

            static Delegate GetDoublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_Handler()
            {
                if (cb_doublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_ == null)
                    cb_doublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_ =
                        JNINativeWrapper.CreateDelegate(
                            (_JniMarshal_PPL_L) n_DoublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_);
                return cb_doublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_;
            }

            // Turns the Java DoublePrecision argument into its managed wrapper, runs
            // DoublePrecision, and returns the result as a new local reference.
            static IntPtr n_DoublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_(
                IntPtr jnienv, IntPtr native__this, IntPtr native_precision
            )
            {
                var __this = Java.Lang.Object.GetObject <Settings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var __result = __this.DoublePrecision(
                    Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision>(
                        native_precision, JniHandleOwnership.DoNotTransfer));
                return JNIEnv.ToLocalJniHandle(__result);
            }

            // Sends the DoublePrecision value to Java by handle, with null becoming a Java null,
            // and wraps the returned Settings.
            [Register("doublePrecision",
                "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetDoublePrecision_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_DoublePrecision_Handler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings DoublePrecision(
                Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision precision
            )
            {
                try
                {
                    const string __id =
                        "doublePrecision.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(((object) precision) == null ? IntPtr.Zero : ((Java.Lang.Object) precision).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                        __rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps precision alive until Java has returned, since only its handle was
                    // passed.
                    GC.KeepAlive(precision);
                }
            }

            // Delegate for Java calls to errorInfo that must reach a managed override.
            static Delegate cb_errorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_;

            static Delegate GetErrorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_Handler()
            {
                if (cb_errorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_ == null)
                    cb_errorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_ =
                        JNINativeWrapper.CreateDelegate(
                            (_JniMarshal_PPL_L) n_ErrorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_);
                return cb_errorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_;
            }

            // Wraps the Java ErrorInfo argument without taking ownership, runs the managed
            // ErrorInfo, and returns its Settings as a new local reference.
            static IntPtr n_ErrorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_(
                IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo
            )
            {
                var __this = Java.Lang.Object.GetObject <Settings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var __result = __this.ErrorInfo(
                    Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo>(
                        native_errorInfo, JniHandleOwnership.DoNotTransfer));
                return JNIEnv.ToLocalJniHandle(__result);
            }

            // Passes errorInfo by handle, with null becoming a Java null, and wraps the Settings
            // the Java method returns.
            [Register("errorInfo",
                "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetErrorInfo_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ErrorInfo_Handler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings ErrorInfo(
                Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo errorInfo
            )
            {
                try
                {
                    const string __id =
                        "errorInfo.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(((object) errorInfo) == null ? IntPtr.Zero : ((Java.Lang.Object) errorInfo).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                        __rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps errorInfo reachable until the Java call is over, because Java received
                    // only its raw handle.
                    GC.KeepAlive(errorInfo);
                }
            }

            // Delegate for Java calls to fallbackTo; like the handler and callback below, it
            // serves a method marked obsolete.
            static Delegate cb_fallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_;

            [System.Obsolete]
            static Delegate GetFallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_Handler()
            {
                if (cb_fallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_ == null)
                    cb_fallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_ =
                        JNINativeWrapper.CreateDelegate(
                            (_JniMarshal_PPL_L) n_FallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_);
                return cb_fallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_;
            }

            // Wraps the Java Fallback argument as an IFallback without taking ownership, then
            // calls the managed FallbackTo and returns its result as a new local reference.
            [System.Obsolete]
            static IntPtr n_FallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_(
                IntPtr jnienv, IntPtr native__this, IntPtr native_fallback
            )
            {
                var __this = Java.Lang.Object.GetObject <Settings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var __result = __this.FallbackTo(
                    Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.IFallback>(
                        native_fallback, JniHandleOwnership.DoNotTransfer));
                return JNIEnv.ToLocalJniHandle(__result);
            }

            // Registers fallback with the Java Settings. The object is cast to Java.Lang.Object to
            // get its handle, so an IFallbackInvoker or another Java-backed implementation can be
            // passed; null becomes a Java null.
            [System.Obsolete("deprecated")]
            [Register("fallbackTo",
                "(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Fallback;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetFallbackTo_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_Fallback_Handler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings FallbackTo(
                Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.IFallback fallback
            )
            {
                try
                {
                    const string __id =
                        "fallbackTo.(Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Fallback;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(((object) fallback) == null ? IntPtr.Zero : ((Java.Lang.Object) fallback).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                        __rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps fallback reachable until the Java call has returned, since only its
                    // handle was passed.
                    GC.KeepAlive(fallback);
                }
            }

            // Delegate for Java calls to the no-argument includeServiceLoader that must reach a
            // managed override.
            static Delegate cb_includeServiceLoader;

            static Delegate GetIncludeServiceLoaderHandler()
            {
                if (cb_includeServiceLoader == null)
                    cb_includeServiceLoader = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PP_L) n_IncludeServiceLoader);
                return cb_includeServiceLoader;
            }

            // Takes no arguments beyond the object itself; the managed result goes back to Java as
            // a new local reference.
            static IntPtr n_IncludeServiceLoader(
                IntPtr jnienv, IntPtr native__this
            )
            {
                return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject <Settings>(jnienv, native__this,
                        JniHandleOwnership.DoNotTransfer)
                    .IncludeServiceLoader());
            }

            // Calls the no-argument includeServiceLoader; null is passed as the argument pointer
            // because the Java method takes no parameters.
            [Register("includeServiceLoader",
                "()Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetIncludeServiceLoaderHandler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings IncludeServiceLoader()
            {
                const string __id =
                    "includeServiceLoader.()Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                    __rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Delegate for Java calls to the ClassLoader overload of includeServiceLoader.
            static Delegate cb_includeServiceLoader_Ljava_lang_ClassLoader_;

            static Delegate GetIncludeServiceLoader_Ljava_lang_ClassLoader_Handler()
            {
                if (cb_includeServiceLoader_Ljava_lang_ClassLoader_ == null)
                    cb_includeServiceLoader_Ljava_lang_ClassLoader_ = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PPL_L) n_IncludeServiceLoader_Ljava_lang_ClassLoader_);
                return cb_includeServiceLoader_Ljava_lang_ClassLoader_;
            }

            // Wraps the Java ClassLoader without taking ownership before calling the managed
            // overload, and returns its result as a new local reference.
            static IntPtr n_IncludeServiceLoader_Ljava_lang_ClassLoader_(
                IntPtr jnienv, IntPtr native__this, IntPtr native_loader
            )
            {
                var __this = Java.Lang.Object.GetObject <Settings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var __result = __this.IncludeServiceLoader(
                    Java.Lang.Object.GetObject <Java.Lang.ClassLoader>(native_loader, JniHandleOwnership.DoNotTransfer));
                return JNIEnv.ToLocalJniHandle(__result);
            }

            // Overload that passes a ClassLoader by handle, with null becoming a Java null, and
            // wraps the returned Settings.
            [Register("includeServiceLoader",
                "(Ljava/lang/ClassLoader;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetIncludeServiceLoader_Ljava_lang_ClassLoader_Handler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings IncludeServiceLoader(
                Java.Lang.ClassLoader loader
            )
            {
                try
                {
                    const string __id =
                        "includeServiceLoader.(Ljava/lang/ClassLoader;)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(((object) loader) == null ? IntPtr.Zero : ((Java.Lang.Object) loader).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                        __rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps loader alive until Java has returned, since Java received only its
                    // handle.
                    GC.KeepAlive(loader);
                }
            }

            // Delegate for Java calls to limitDigitsBuffer that must reach a managed override.
            static Delegate cb_limitDigitsBuffer_I;

            static Delegate GetLimitDigitsBuffer_IHandler()
            {
                if (cb_limitDigitsBuffer_I == null)
                    cb_limitDigitsBuffer_I = JNINativeWrapper.CreateDelegate(
                        (_JniMarshal_PPI_L) n_LimitDigitsBuffer_I);
                return cb_limitDigitsBuffer_I;
            }

            // The Java int passes straight to the managed override with no wrapping, and the
            // Settings it returns goes back as a local reference.
            static IntPtr n_LimitDigitsBuffer_I(IntPtr jnienv, IntPtr native__this, int limit)
            {
                return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject <Settings>(jnienv, native__this,
                    JniHandleOwnership.DoNotTransfer).LimitDigitsBuffer(limit));
            }

            // Passes limit as a plain int; nothing here inspects the value, so any range check is
            // left to the Java method.
            [Register("limitDigitsBuffer",
                "(I)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;",
                "GetLimitDigitsBuffer_IHandler")]
            public virtual unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings LimitDigitsBuffer(int limit)
            {
                const string __id = "limitDigitsBuffer.(I)Lcom/bugsnag/android/repackaged/dslplatform/json/DslJson$Settings;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(limit);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return Java.Lang.Object.GetObject <Com.Bugsnag.Android.Repackaged.Dslplatform.Json.DslJson.Settings>(
                    __rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_limitStringBuffer_I;

            static Delegate cb_resolveBinder_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;

            static Delegate cb_resolveReader_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;

            static Delegate cb_resolveWriter_Lcom_bugsnag_android_repackaged_dslplatform_json_DslJson_ConverterFactory_;

            static Delegate cb_skipDefaultValues_Z;

            static Delegate cb_unknownNumbers_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_UnknownNumberParsing_;

            static Delegate cb_useKeyCache_Lcom_bugsnag_android_repackaged_dslplatform_json_StringCache_;

            static Delegate cb_useStringValuesCache_Lcom_bugsnag_android_repackaged_dslplatform_json_StringCache_;

            static Delegate cb_with_Lcom_bugsnag_android_repackaged_dslplatform_json_Configuration_;

            static Delegate cb_withContext_Ljava_lang_Object_;

            static Delegate cb_withJavaConverters_Z;
        }
    }
}

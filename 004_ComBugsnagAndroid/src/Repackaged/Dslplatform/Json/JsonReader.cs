/*
 * Lets .NET code construct and drive a Java JSON reader through JNI. Every reader member forwards
 * to the Java class, so token position, parsing state and the read buffer all live in the Java
 * object, and none of them are held in managed fields. Three nested callback interfaces (bind,
 * deserialize, read) let the Java reader call per-element logic. Each interface has an invoker
 * that wraps a Java implementation for managed callers, plus a static marshal method that Java
 * calls when the implementation is managed. Three nested Java enums are mirrored as sealed classes
 * whose constants are fetched from Java static fields on every access. Each reader call follows
 * the same steps: marshal arguments to JNI references, invoke by a name-and-descriptor string,
 * wrap the result with TransferLocalRef, and in finally free temporary local references and keep
 * managed arguments alive until the call has returned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

/// <summary>
/// Maps this sealed class to the Java reader class named in the attribute. DoNotGenerateAcw means
/// no Java callable wrapper is emitted, because the Java class already exists. All behaviour below
/// therefore runs in Java, and this class only marshals calls and results.
/// </summary>
[Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader", DoNotGenerateAcw = true)]
[JavaTypeParameters(new string[] { "TContext" })]
public sealed class JsonReader : Java.Lang.Object
{
    // Callback the Java reader calls to fill an existing target: Bind receives the reader and an
    // instance and returns the bound object. The attribute's third argument names the invoker type
    // used when a Java implementation of this interface crosses into managed code.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$BindObject", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader/IBindObjectInvoker")]
    [JavaTypeParameters(new string[] { "T" })]
    public interface IBindObject : IJavaObject, IDisposable, IJavaPeerable
    {
        // The connector string names the static handler getter inside the invoker. The runtime
        // asks that getter for the delegate Java calls when a managed class implements this
        // interface. The descriptor must match the Java method exactly.
        [Register("bind", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/lang/Object;)Ljava/lang/Object;", "GetBind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_Handler:Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader/IBindObjectInvoker, Bugsnag.Android")]
        Java.Lang.Object Bind(JsonReader p0, Java.Lang.Object p1);
    }

    // Wraps a Java object that implements the bind callback so managed code can call it like any
    // IBindObject. Because DoNotGenerateAcw is set, no Java class is produced for this wrapper.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$BindObject", DoNotGenerateAcw = true)]
    internal class IBindObjectInvoker : Java.Lang.Object, IBindObject, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Member table for the Java callback interface, created once per process. java_class_ref
        /// reads the interface's class handle from it for the instance-of check.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$BindObject", typeof(IBindObjectInvoker));

        /// <summary>
        /// Class handle of the interface type itself, used only by Validate. It is distinct from
        /// the class_ref field, which holds the wrapped object's own runtime class.
        /// </summary>
        private static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the shared member table to base-class helpers so any member they resolve is looked
        /// up against the callback interface type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The runtime compares the threshold class and type when choosing between virtual and
        /// nonvirtual dispatch for a peer. The invoker reports the wrapped object's actual runtime
        /// class here.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => class_ref;

        /// <summary>
        /// Managed type paired with the threshold class, taken from the member table, which was
        /// built with this invoker type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Global reference to the wrapped object's runtime class, created in the constructor and
        /// deleted in Dispose. Bind resolves its method ID against it. A value of zero means it is
        /// not yet created or already released.
        /// </summary>
        private nint class_ref;

        /// <summary>
        /// Returns a managed peer typed as the interface for a Java handle. transfer decides
        /// whether this call takes over the caller's reference: after TransferLocalRef the caller
        /// must not delete the handle again.
        /// </summary>
        public static IBindObject? GetObject(nint handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IBindObject>(handle, transfer);
        }

        /// <summary>
        /// Called inside the base-constructor argument list, so a handle of the wrong Java type is
        /// rejected before the peer takes ownership of it. This turns a later, less clear
        /// method-lookup failure into an InvalidCastException.
        /// </summary>
        static nint Validate(nint handle)
        {
            // The message embeds the Java class name of the rejected object next to the expected
            // interface name, which identifies the mismatched type directly.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"com.bugsnag.android.repackaged.dslplatform.json.JsonReader.BindObject"}'.");
            return handle;
        }

        /// <summary>
        /// The class reference is released before the base disposes the peer handle. Zeroing
        /// class_ref afterwards makes a repeated Dispose skip the delete instead of deleting the
        /// same global reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// By the time this body runs, Validate has passed and the base constructor has taken the
        /// handle according to transfer, so Handle is usable for GetObjectClass.
        /// </summary>
        public IBindObjectInvoker(nint handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is promoted to a global reference that lasts as long as this wrapper, and
            // the local one is freed at once so it does not use up a local reference slot.
            var __class_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(__class_ref);
            JNIEnv.DeleteLocalRef(__class_ref);
        }

        /// <summary>
        /// Cached delegate for the native bind entry point. It is built on first request and then
        /// reused, and holding it in a static field keeps the delegate reachable while Java may
        /// still call through it.
        /// </summary>
        static Delegate? cb_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named by the interface method's connector string. It wraps the static
        /// marshal method in a delegate the runtime registers as the native implementation of bind
        /// for managed implementers.
        /// </summary>
        static Delegate GetBind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_Handler()
        {
            // The check and assignment are not locked, so two threads may each build a delegate.
            // Either result works, because both wrap the same static method.
            if (cb_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_ == null)
                cb_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_Bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_);
            return cb_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_;
        }

        /// <summary>
        /// Native entry point Java calls when a managed object implementing the interface receives
        /// bind. The pointers are the JNI environment, the Java receiver, and the two Java
        /// arguments, in that order.
        /// </summary>
        static nint n_Bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // DoNotTransfer is used because these references belong to the calling Java frame. The
            // managed wrappers must not delete them, and Java frees them when the native call
            // returns.
            var __this = Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IBindObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The null-forgiving operator only silences the compiler's nullability analysis and
            // adds no check at run time.
            var p0 = Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p1, JniHandleOwnership.DoNotTransfer)!;
            // The managed result becomes a fresh local reference and is returned to Java as the
            // method's result. Java owns it from then on.
            var __ret = JNIEnv.ToLocalJniHandle(__this.Bind(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID cache, zero until the first Bind. JNI method IDs stay valid while
        /// their class is loaded, and the global reference in class_ref keeps that class loaded.
        /// </summary>
        IntPtr id_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_;
        /// <summary>
        /// Invokes bind on the wrapped Java object through CallObjectMethod. The call is virtual,
        /// so the object's own implementation of the interface method runs.
        /// </summary>
        public unsafe Java.Lang.Object? Bind(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? p0, Java.Lang.Object? p1)
        {
            // The ID is looked up on the object's runtime class using the exact descriptor. If the
            // name or descriptor does not match a method on that class, the lookup fails instead
            // of returning an ID.
            if (id_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_ == IntPtr.Zero)
                id_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "bind", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/lang/Object;)Ljava/lang/Object;");
            // Only p1 needs a temporary local reference. JValue accepts the reader p0 as a peer
            // object and reads its existing handle.
            IntPtr native_p1 = JNIEnv.ToLocalJniHandle(p1);
            // The two-slot argument array lives on the stack for this call only, so it needs no
            // cleanup. The slot order must follow the descriptor: reader first, then the instance.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            // TransferLocalRef hands the returned local reference to the new wrapper, which then
            // owns and frees it. With DoNotTransfer that reference would never be deleted.
            var __rm = Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_bind_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
            // Deleted only after CallObjectMethod has returned, because Java reads the argument
            // while the call runs.
            JNIEnv.DeleteLocalRef(native_p1);
            return __rm;
        }

    }

    // Callback that yields one deserialized value from the reader. The Java type parameter is
    // bounded by the JSON object type, but the managed signature erases it to Java.Lang.Object, so
    // callers cast the result.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader/IReadJsonObjectInvoker")]
    [JavaTypeParameters(new string[] { "T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject" })]
    public interface IReadJsonObject : IJavaObject, IDisposable, IJavaPeerable
    {
        // The connector points at the handler getter in IReadJsonObjectInvoker. The descriptor
        // declares the Java JSON object type as the return type, which is narrower than the
        // managed Java.Lang.Object shown in the signature.
        [Register("deserialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonObject;", "GetDeserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Handler:Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader/IReadJsonObjectInvoker, Bugsnag.Android")]
        Java.Lang.Object Deserialize(JsonReader p0);
    }

    // Managed wrapper for Java implementations of the deserialize callback. It mirrors the bind
    // invoker: validate, hold a global class reference, cache the method ID, and call virtually.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject", DoNotGenerateAcw = true)]
    internal class IReadJsonObjectInvoker : Java.Lang.Object, IReadJsonObject, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Member table keyed by the deserialize callback's Java interface name. It is created once
        /// and shared by all instances of this invoker.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject", typeof(IReadJsonObjectInvoker));

        /// <summary>
        /// The interface's own class handle, consulted only by Validate's instance-of test.
        /// </summary>
        private static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Exposes the shared member table so base-class JNI helpers resolve members against the
        /// deserialize interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The wrapped object's runtime class serves as threshold class, as in the bind invoker.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => class_ref;

        /// <summary>
        /// Managed type recorded in the member table, paired with the threshold class above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Global reference to the wrapped object's class. It is zero before the constructor
        /// finishes and after Dispose.
        /// </summary>
        private nint class_ref;

        /// <summary>
        /// Wraps a Java handle as IReadJsonObject. With TransferLocalRef, ownership of the
        /// reference passes to the returned peer.
        /// </summary>
        public static IReadJsonObject? GetObject(nint handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IReadJsonObject>(handle, transfer);
        }

        /// <summary>
        /// Rejects handles whose Java object does not implement the deserialize interface. The
        /// check runs before the base constructor takes ownership of the handle.
        /// </summary>
        static nint Validate(nint handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"com.bugsnag.android.repackaged.dslplatform.json.JsonReader.ReadJsonObject"}'.");
            return handle;
        }

        /// <summary>
        /// Same release order as the bind invoker: delete the global class reference, zero it so a
        /// second Dispose is harmless, then let the base release the peer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate runs in the base-constructor arguments, so Handle is known to be an instance of
        /// the interface when the body starts.
        /// </summary>
        public IReadJsonObjectInvoker(nint handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The class lookup yields a short-lived local reference. It is promoted to a global
            // reference kept for the wrapper's lifetime, and the local reference is freed
            // immediately.
            var __class_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(__class_ref);
            JNIEnv.DeleteLocalRef(__class_ref);
        }

        /// <summary>
        /// Static cache of the delegate for the native deserialize entry point. It also keeps that
        /// delegate reachable for as long as Java might call it.
        /// </summary>
        static Delegate? cb_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named by the interface method's connector. It lazily builds the delegate
        /// around the static marshal method, which takes one Java argument instead of bind's two.
        /// </summary>
        static Delegate GetDeserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Handler()
        {
            if (cb_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ == null)
                cb_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_);
            return cb_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
        }

        /// <summary>
        /// Entry point Java calls when a managed implementation of the deserialize callback is
        /// invoked. The arguments are the JNI environment, the Java receiver and the reader.
        /// </summary>
        static nint n_Deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both references come from the calling Java frame, so DoNotTransfer leaves freeing
            // them to Java.
            var __this = Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The managed result is returned to Java as a new local reference, which Java then
            // owns.
            var __ret = JNIEnv.ToLocalJniHandle(__this.Deserialize(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for deserialize. It is filled on first use and looked up against this
        /// instance's class_ref.
        /// </summary>
        IntPtr id_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
        /// <summary>
        /// Calls deserialize on the wrapped Java object with virtual dispatch. The reader is passed
        /// as a peer, so no temporary local reference is created or deleted.
        /// </summary>
        public unsafe Java.Lang.Object? Deserialize(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? p0)
        {
            // The lookup uses the descriptor whose return type is the Java JSON object type. It
            // must match the Java method exactly or no ID is returned.
            if (id_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ == IntPtr.Zero)
                id_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ = JNIEnv.GetMethodID(class_ref, "deserialize", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonObject;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The returned local reference is adopted by the wrapper through TransferLocalRef, so
            // no explicit delete is needed here.
            var __rm = Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_deserialize_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

    }

    // General read callback: unlike the deserialize callback it has an unbounded type parameter
    // and returns Java Object. The reader's read, collection and map methods take it for element,
    // key and value types.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader/IReadObjectInvoker")]
    [JavaTypeParameters(new string[] { "T" })]
    public interface IReadObject : IJavaObject, IDisposable, IJavaPeerable
    {
        // The connector names the read handler getter in IReadObjectInvoker. The descriptor
        // returns plain Java Object, matching the erased managed signature.
        [Register("read", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;", "GetRead_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Handler:Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader/IReadObjectInvoker, Bugsnag.Android")]
        Java.Lang.Object Read(JsonReader p0);
    }

    // Wrapper for Java implementations of the read callback. It is built like the two invokers
    // above and adds no behaviour of its own.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject", DoNotGenerateAcw = true)]
    internal class IReadObjectInvoker : Java.Lang.Object, IReadObject, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Member table for the read callback interface, shared by every instance of this invoker.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject", typeof(IReadObjectInvoker));

        /// <summary>
        /// Interface class handle, used only for the instance-of check in Validate.
        /// </summary>
        private static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Shares the member table with base-class helpers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The wrapped object's runtime class serves as threshold class for dispatch decisions.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => class_ref;

        /// <summary>
        /// Managed type recorded in the member table, paired with the threshold class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Global reference to the wrapped object's class. It is created in the constructor and
        /// cleared in Dispose.
        /// </summary>
        private nint class_ref;

        /// <summary>
        /// Gives a managed IReadObject for a Java handle. transfer decides ownership of that
        /// handle.
        /// </summary>
        public static IReadObject? GetObject(nint handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IReadObject>(handle, transfer);
        }

        /// <summary>
        /// Makes sure only Java objects implementing the read interface are wrapped. Anything else
        /// fails with InvalidCastException before the base constructor runs.
        /// </summary>
        static nint Validate(nint handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"com.bugsnag.android.repackaged.dslplatform.json.JsonReader.ReadObject"}'.");
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference once and zeroes it before the base releases the peer
        /// handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handle is already validated here, so GetObjectClass is called on an object of the
        /// expected interface.
        /// </summary>
        public IReadObjectInvoker(nint handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference from this call is promoted to a global reference and then
            // deleted, so exactly one reference to the class remains held.
            var __class_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(__class_ref);
            JNIEnv.DeleteLocalRef(__class_ref);
        }

        /// <summary>
        /// Delegate cache for the native read entry point, filled on first request.
        /// </summary>
        static Delegate? cb_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
#pragma warning disable 0169
        /// <summary>
        /// Called through the connector string when the runtime registers a managed implementation
        /// of read. It returns the same delegate after the first call.
        /// </summary>
        static Delegate GetRead_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_Handler()
        {
            if (cb_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ == null)
                cb_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_);
            return cb_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
        }

        /// <summary>
        /// Native entry point for read on a managed implementer. It receives the JNI environment,
        /// the Java receiver and the reader argument.
        /// </summary>
        static nint n_Read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The receiver is resolved to its managed implementation without taking ownership of
            // the Java reference.
            var __this = Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The value returned by the managed Read goes back to Java as a new local reference.
            var __ret = JNIEnv.ToLocalJniHandle(__this.Read(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for read. It is zero until the first call.
        /// </summary>
        IntPtr id_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_;
        /// <summary>
        /// Calls read on the wrapped Java object with virtual dispatch and wraps the Java result.
        /// </summary>
        public unsafe Java.Lang.Object? Read(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? p0)
        {
            // Resolved on the object's runtime class with the exact read descriptor.
            if (id_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ == IntPtr.Zero)
                id_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_ = JNIEnv.GetMethodID(class_ref, "read", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Object;");
            // A single argument slot holds the reader peer, so no temporary local references need
            // deleting afterwards.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Ownership of the returned local reference passes to the wrapper through
            // TransferLocalRef.
            var __rm = Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_read_Lcom_bugsnag_android_repackaged_dslplatform_json_JsonReader_, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

    }

    // Managed mirror of a Java enum nested in the reader class. Its constructor is internal, so
    // instances exist only as wrappers around Java constants returned by the static members below.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision", DoNotGenerateAcw = true)]
    public sealed class DoublePrecision : Java.Lang.Enum
    {
        /// <summary>
        /// Looks up a constant by its exact Java name through the enum's static valueOf. Under Java
        /// enum rules an unknown name throws IllegalArgumentException, which surfaces as a managed
        /// Java exception.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;", "")]
        public static unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision? ValueOf(string? name)
        {
            // The name is copied into a Java string local reference, which finally deletes even
            // when valueOf throws.
            var native_name = JNIEnv.NewString(name);
            try
            {
                // One stack-allocated argument slot carries the Java string to the static call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;", __args);
                // TransferLocalRef gives the returned constant's local reference to the managed
                // wrapper.
                return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Runs on both success and failure, so the temporary Java string reference is
                // freed whatever valueOf does.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        /// <summary>
        /// Calls the enum's static values method. By Java enum rules it returns a new array of the
        /// constants in declaration order, and GetArray converts it to a managed array.
        /// </summary>
        [Register("values", "()[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;", "")]
        public static unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision?[] Values()
        {
            // A null argument pointer is passed because values takes no arguments.
            var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;", null);
            // TransferLocalRef lets GetArray take ownership of the Java array reference after
            // building the managed array.
            return (Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision?[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision));
        }

        /// <summary>
        /// Static readonly member table for the enum class. The runtime initializes it before its
        /// first use, so its position after the methods that read it is harmless.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision", typeof(DoublePrecision));

        /// <summary>
        /// Each read performs a JNI static field lookup and wraps a new local reference, so reading
        /// the constant inside a loop repeats that work each time. Keep it in a local variable
        /// instead.
        /// </summary>
        [Register("DEFAULT")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision Default => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision>(_members.StaticFields.GetObjectValue("DEFAULT.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Same static-field read as Default, for EXACT. The text after the dot is the field's JNI
        /// type descriptor and must name this enum type exactly.
        /// </summary>
        [Register("EXACT")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision Exact => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision>(_members.StaticFields.GetObjectValue("EXACT.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for HIGH. It returns a wrapper that takes ownership of the local
        /// reference it was given.
        /// </summary>
        [Register("HIGH")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision High => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision>(_members.StaticFields.GetObjectValue("HIGH.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for LOW, following the pattern of the three constants above.
        /// </summary>
        [Register("LOW")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision Low => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.DoublePrecision>(_members.StaticFields.GetObjectValue("LOW.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$DoublePrecision;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Hides the inherited class_ref with this enum's class handle. The member table owns that
        /// reference, so nothing here deletes it.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the enum's member table to base-class helpers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The enum class itself is the threshold class, since this sealed type adds no managed
        /// overrides of Java methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type recorded in the enum's member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime when a Java constant of this enum crosses into managed code.
        /// transfer decides whether the wrapper takes over the given reference.
        /// </summary>
        internal DoublePrecision(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    }

    // Managed mirror of a second nested Java enum. Its four constants are read from Java static
    // fields by the properties below.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo", DoNotGenerateAcw = true)]
    public sealed class ErrorInfo : Java.Lang.Enum
    {
        /// <summary>
        /// Resolves a constant by exact Java name. A name with no matching constant makes the Java
        /// valueOf throw.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;", "")]
        public static unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo? ValueOf(string? name)
        {
            // Temporary Java string for the name, deleted in finally.
            var native_name = JNIEnv.NewString(name);
            try
            {
                // The argument slot holds the Java string reference for the static call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // The static valueOf is invoked through the member table using its name and
                // descriptor key.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;", __args);
                // The result is wrapped with TransferLocalRef, so the wrapper owns the returned
                // reference.
                return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Frees the temporary name string whether or not the lookup succeeded.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        /// <summary>
        /// Returns the constants as a managed array built from the Java values array, in Java
        /// declaration order.
        /// </summary>
        [Register("values", "()[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;", "")]
        public static unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo?[] Values()
        {
            // values is a static method without arguments, hence the null argument pointer.
            var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;", null);
            // GetArray takes over the returned Java array reference and produces a managed array
            // of constant wrappers.
            return (Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo?[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo));
        }

        /// <summary>
        /// Member table for this enum class, initialized before first use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo", typeof(ErrorInfo));

        /// <summary>
        /// Reads DESCRIPTION_AND_POSITION from the Java static field on each access. Store it in a
        /// local if it is used repeatedly.
        /// </summary>
        [Register("DESCRIPTION_AND_POSITION")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo DescriptionAndPosition => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo>(_members.StaticFields.GetObjectValue("DESCRIPTION_AND_POSITION.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for DESCRIPTION_ONLY, wrapped with TransferLocalRef.
        /// </summary>
        [Register("DESCRIPTION_ONLY")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo DescriptionOnly => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo>(_members.StaticFields.GetObjectValue("DESCRIPTION_ONLY.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for MINIMAL. The descriptor after the dot must name this enum type.
        /// </summary>
        [Register("MINIMAL")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo Minimal => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo>(_members.StaticFields.GetObjectValue("MINIMAL.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for WITH_STACK_TRACE, the last of the four constants this class
        /// exposes.
        /// </summary>
        [Register("WITH_STACK_TRACE")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo WithStackTrace => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.ErrorInfo>(_members.StaticFields.GetObjectValue("WITH_STACK_TRACE.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ErrorInfo;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// This enum's class handle, owned by the member table, which hides the inherited member of
        /// the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Supplies the member table to base-class JNI helpers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Threshold class for dispatch decisions is the enum class itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Threshold type taken from the member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Internal wrapping constructor used by the runtime. Managed code cannot create new
        /// constants.
        /// </summary>
        internal ErrorInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    // Managed mirror of a third nested Java enum. The reader holds a value of it in the private
    // UnknownNumbers field accessor below.
    [Register("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing", DoNotGenerateAcw = true)]
    public sealed class UnknownNumberParsing : Java.Lang.Enum
    {
        /// <summary>
        /// Name-based constant lookup through the Java static valueOf. Names must match exactly,
        /// including case.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;", "")]
        public static unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing? ValueOf(string? name)
        {
            // Java string holding the name, freed in finally.
            var native_name = JNIEnv.NewString(name);
            try
            {
                // A single argument slot carries the name string.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // Invokes the static valueOf with its descriptor key.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;", __args);
                // The returned reference is owned by the wrapper from here on.
                return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Deletes the name string after the call, including when it throws.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        /// <summary>
        /// Gets all constants from the Java values method, in declaration order.
        /// </summary>
        [Register("values", "()[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;", "")]
        public static unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing?[] Values()
        {
            // No arguments, so no argument buffer is allocated.
            var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;", null);
            // Converts the returned Java array into a managed array and takes ownership of its
            // reference.
            return (Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing?[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing));
        }

        /// <summary>
        /// Member table for this enum class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing", typeof(UnknownNumberParsing));

        /// <summary>
        /// Reads BIGDECIMAL from the Java static field, repeating the JNI lookup on every access.
        /// </summary>
        [Register("BIGDECIMAL")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing Bigdecimal => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing>(_members.StaticFields.GetObjectValue("BIGDECIMAL.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for DOUBLE. The property name hides nothing inherited and refers only
        /// to this constant.
        /// </summary>
        [Register("DOUBLE")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing Double => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing>(_members.StaticFields.GetObjectValue("DOUBLE.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for LONG_AND_BIGDECIMAL.
        /// </summary>
        [Register("LONG_AND_BIGDECIMAL")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing LongAndBigdecimal => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing>(_members.StaticFields.GetObjectValue("LONG_AND_BIGDECIMAL.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Static-field read for LONG_AND_DOUBLE, the last of the four constants.
        /// </summary>
        [Register("LONG_AND_DOUBLE")]
        public static Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing LongAndDouble => Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing>(_members.StaticFields.GetObjectValue("LONG_AND_DOUBLE.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;").Handle, JniHandleOwnership.TransferLocalRef)!;

        /// <summary>
        /// Class handle of this enum from the member table. It hides the inherited member and is
        /// not freed here.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member table exposed to base-class helpers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The enum class serves as threshold class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Threshold type from the member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Runtime-only wrapping constructor, so constants come only from Java.
        /// </summary>
        internal UnknownNumberParsing(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    // Member table for the reader class. Each field accessor and method below resolves its Java
    // member through it, using a "name.descriptor" key.
    static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/JsonReader", typeof(JsonReader));
    // Private accessor for the Java instance field buffer, with descriptor [B for byte array. Only
    // code inside this class can reach it.
    [Register("buffer")]
    IList<byte>? Buffer
    {
        // Reads the field through JNI on every access.
        get
        {
            // FromJniHandle takes ownership of the field's local reference and presents the Java
            // array as a managed byte list. Java bytes are signed, while the element type here is
            // byte.
            return JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue("buffer.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Writes a new array into the Java field.
        set
        {
            // The list is marshaled to a Java byte array local reference. The field store gives
            // Java its own hold on the array, so deleting the local reference afterwards does not
            // free the array.
            var native_value = JavaArray<byte>.ToLocalJniHandle(value);
            try
            {
                // The local reference is wrapped in a JniObjectReference for the field store.
                _members.InstanceFields.SetValue("buffer.[B", this, new JniObjectReference(native_value));
            }
            finally
            {
                // Deletes the temporary local reference even if the field store throws.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // Private accessor for the Java field chars, with descriptor [C for char array. It works like
    // Buffer, with the same ownership rules.
    [Register("chars")]
    IList<char>? Chars
    {
        // A JNI field read happens on every access.
        get
        {
            // Takes ownership of the field's local reference and returns the char array as a
            // managed list.
            return JavaArray<char>.FromJniHandle(_members.InstanceFields.GetObjectValue("chars.[C", this).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Replaces the Java char array held in the field.
        set
        {
            // Converts the list to a Java char array local reference for the field store.
            var native_value = JavaArray<char>.ToLocalJniHandle(value);
            try
            {
                // Stores the reference; the field now keeps the array reachable in Java.
                _members.InstanceFields.SetValue("chars.[C", this, new JniObjectReference(native_value));
            }
            finally
            {
                // The temporary local reference is always deleted, success or failure.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // Public accessor for the reader's context field. Its Java type comes from the TContext type
    // parameter and is erased to Object, so callers cast the value.
    [Register("context")]
    public Java.Lang.Object? Context
    {
        // Each get reads the Java field and wraps the value.
        get
        {
            // A new local reference from the field read is handed to the wrapper through
            // TransferLocalRef.
            return Java.Lang.Object.GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("context.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Writes a new context value into the Java field.
        set
        {
            // ToLocalJniHandle makes a fresh local reference to the value's Java peer. It must be
            // deleted after the store, which finally does.
            var native_value = JNIEnv.ToLocalJniHandle(value);
            try
            {
                // The field store gives Java its own reference to the context object.
                _members.InstanceFields.SetValue("context.Ljava/lang/Object;", this, new JniObjectReference(native_value));
            }
            finally
            {
                // Frees the temporary reference even when the store fails.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // Private accessor for the Java int field doubleLengthLimit (descriptor I). It reads and
    // writes the primitive directly, so there is no reference cleanup.
    [Register("doubleLengthLimit")]
    int DoubleLengthLimit
    {
        // Each get is a JNI int field read.
        get
        {
            // Reads the current value straight from the Java object.
            return _members.InstanceFields.GetInt32Value("doubleLengthLimit.I", this);
        }

        // Sets the field without any validation on the managed side.
        set
        {
            // Stores the int directly, so no references are involved.
            _members.InstanceFields.SetValue("doubleLengthLimit.I", this, value);
        }
    }

    // Private accessor for the Java int field maxNumberDigits. Like DoubleLengthLimit, values pass
    // through unchecked.
    [Register("maxNumberDigits")]
    int MaxNumberDigits
    {
        // Reads the field through JNI each time.
        get
        {
            // Returns the Java int as a managed int.
            return _members.InstanceFields.GetInt32Value("maxNumberDigits.I", this);
        }

        // Writes without any managed-side range check.
        set
        {
            // Stores the primitive directly into the Java object.
            _members.InstanceFields.SetValue("maxNumberDigits.I", this, value);
        }
    }

    // Private accessor for the Java field unknownNumbers, which holds one of the
    // UnknownNumberParsing constants.
    [Register("unknownNumbers")]
    Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing? UnknownNumbers
    {
        // Each get reads the field and wraps the constant.
        get
        {
            // The field's local reference is adopted by the returned enum wrapper.
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.UnknownNumberParsing>(_members.InstanceFields.GetObjectValue("unknownNumbers.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;", this).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Assigns a constant to the Java field.
        set
        {
            // A temporary local reference to the constant's Java object is created for the store.
            var native_value = JNIEnv.ToLocalJniHandle(value);
            try
            {
                // The descriptor names the nested enum type, so only an object of that Java type
                // fits this field.
                _members.InstanceFields.SetValue("unknownNumbers.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$UnknownNumberParsing;", this, new JniObjectReference(native_value));
            }
            finally
            {
                // The temporary reference is deleted whether or not the store succeeded.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // Hides the inherited static member with the reader class handle owned by the member table.
    internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;

    // The member table all reader calls go through.
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    // The reader class itself is the threshold class. Because this class is sealed, no managed
    // subclass could need a different dispatch path.
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    // Threshold type from the member table.
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    // Used by the runtime to wrap a reader that already exists in Java, such as one returned from
    // a Java call. transfer decides who owns the incoming reference.
    internal JsonReader(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    // Creates a new Java reader over buffer, with an explicit length and a context object. The
    // Java constructor is marked deprecated.
    [Register(".ctor", "([BILjava/lang/Object;)V", "")]
    [Obsolete("deprecated")]
    public unsafe JsonReader(byte[]? buffer, int length, Java.Lang.Object? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // If a handle is already attached, the Java object exists, because it is being activated
        // from Java, and must not be constructed a second time.
        if (Handle != IntPtr.Zero)
            return;

        // NewArray copies buffer into a new Java array. The Java reader keeps that copy, so later
        // edits to the managed buffer do not reach it.
        var native_buffer = JNIEnv.NewArray(buffer);
        // Temporary local reference to the context's Java peer, freed in finally.
        var native_context = JNIEnv.ToLocalJniHandle(context);
        try
        {
            // The argument slots must follow the descriptor's order: byte array, int length, then
            // context.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args [0] = new JniArgumentValue (native_buffer);
            __args [1] = new JniArgumentValue (length);
            __args [2] = new JniArgumentValue (native_context);
            // StartCreateInstance creates the Java object, SetHandle attaches it to this peer and
            // takes over its local reference, and FinishCreateInstance completes construction.
            // Keep this order, because the last step works on the handle that SetHandle installed.
            var __r = _members.InstanceMethods.StartCreateInstance ("([BILjava/lang/Object;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("([BILjava/lang/Object;)V", this, __args);
        }
        finally
        {
            // Copies the Java array back into buffer after the constructor has returned. Only
            // changes Java made before returning are reflected; anything the reader writes later
            // is not.
            if (buffer != null) {
                if (native_buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
            }
            // Frees the context's temporary reference whether or not construction succeeded.
            JNIEnv.DeleteLocalRef(native_context);
            // KeepAlive keeps buffer and context reachable until this point. Without it, the
            // collector could reclaim the context's managed peer after its last use but before the
            // Java call finished.
            GC.KeepAlive(buffer);
            GC.KeepAlive(context);
        }
    }

    // Deprecated overload that also passes a char array tmp. Like buffer, tmp is copied into a new
    // Java array before the call and copied back after it.
    [Register(".ctor", "([BILjava/lang/Object;[C)V", "")]
    [Obsolete("deprecated")]
    public unsafe JsonReader(byte[]? buffer, int length, Java.Lang.Object? context, char[]? tmp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Skips construction when a Java object is already attached to this peer.
        if (Handle != IntPtr.Zero)
            return;

        // The Java reader receives a copy of buffer, not the managed array.
        var native_buffer = JNIEnv.NewArray(buffer);
        var native_context = JNIEnv.ToLocalJniHandle(context);
        // tmp is copied into its own Java char array, which the reader may keep. The caller's tmp
        // array does not track later changes to it.
        var native_tmp = JNIEnv.NewArray(tmp);
        try
        {
            // Four slots ordered as the descriptor: byte array, length, context, char array.
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args [0] = new JniArgumentValue (native_buffer);
            __args [1] = new JniArgumentValue (length);
            __args [2] = new JniArgumentValue (native_context);
            __args [3] = new JniArgumentValue (native_tmp);
            // The same start, set-handle, finish sequence as the other constructors, keyed by this
            // overload's descriptor.
            var __r = _members.InstanceMethods.StartCreateInstance ("([BILjava/lang/Object;[C)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("([BILjava/lang/Object;[C)V", this, __args);
        }
        finally
        {
            // Copies the Java buffer back into the managed buffer once the constructor has
            // returned, then frees the local reference.
            if (buffer != null) {
                if (native_buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
            }
            // Deletes the context's temporary local reference.
            JNIEnv.DeleteLocalRef(native_context);
            // Copies the Java char array back into tmp and frees its local reference, mirroring
            // the buffer handling.
            if (tmp != null) {
                if (native_tmp != null) {
                    JNIEnv.CopyArray(native_tmp, tmp);
                    JNIEnv.DeleteLocalRef(native_tmp);
                }
            }
            // Keeps all three managed arguments reachable until the native constructor has
            // finished.
            GC.KeepAlive(buffer);
            GC.KeepAlive(context);
            GC.KeepAlive(tmp);
        }
    }

    // Deprecated overload that also passes two string cache objects. The caches are handed over as
    // their existing peer handles, so no temporary references are made for them.
    [Register(".ctor", "([BILjava/lang/Object;[CLcom/bugsnag/android/repackaged/dslplatform/json/StringCache;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;)V", "")]
    [Obsolete("deprecated")]
    public unsafe JsonReader(byte[]? buffer, int length, Java.Lang.Object? context, char[]? tmp, IStringCache? keyCache, IStringCache? valuesCache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Returns early when the Java side already created this object.
        if (Handle != IntPtr.Zero)
            return;

        // Java copy of buffer for the reader.
        var native_buffer = JNIEnv.NewArray(buffer);
        var native_context = JNIEnv.ToLocalJniHandle(context);
        // Java copy of tmp, copied back into tmp in finally.
        var native_tmp = JNIEnv.NewArray(tmp);
        try
        {
            // Six slots in descriptor order. A null cache is passed as a zero handle, which Java
            // receives as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue[6];
            __args [0] = new JniArgumentValue (native_buffer);
            __args [1] = new JniArgumentValue (length);
            __args [2] = new JniArgumentValue (native_context);
            __args [3] = new JniArgumentValue (native_tmp);
            // The cast to Java.Lang.Object requires each cache implementation to be a Java peer.
            // An IStringCache that is not a Java.Lang.Object throws InvalidCastException here.
            __args [4] = new JniArgumentValue ((keyCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyCache).Handle);
            __args [5] = new JniArgumentValue ((valuesCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) valuesCache).Handle);
            // Creates the Java object with this overload's full descriptor, then attaches and
            // finishes it in order.
            var __r = _members.InstanceMethods.StartCreateInstance ("([BILjava/lang/Object;[CLcom/bugsnag/android/repackaged/dslplatform/json/StringCache;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("([BILjava/lang/Object;[CLcom/bugsnag/android/repackaged/dslplatform/json/StringCache;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;)V", this, __args);
        }
        finally
        {
            // Copies buffer back and frees its local reference once the Java constructor has
            // returned.
            if (buffer != null) {
                if (native_buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
            }
            // Deletes the context's temporary reference.
            JNIEnv.DeleteLocalRef(native_context);
            // Copies tmp back and frees its local reference.
            if (tmp != null) {
                if (native_tmp != null) {
                    JNIEnv.CopyArray(native_tmp, tmp);
                    JNIEnv.DeleteLocalRef(native_tmp);
                }
            }
            // The cache handles were borrowed rather than duplicated, so they only need to stay
            // alive, not be deleted. That is why both caches are kept alive alongside the other
            // arguments.
            GC.KeepAlive(buffer);
            GC.KeepAlive(context);
            GC.KeepAlive(tmp);
            GC.KeepAlive(keyCache);
            GC.KeepAlive(valuesCache);
        }
    }

    // Deprecated overload without a length argument. How much of buffer is read is decided by the
    // Java constructor.
    [Register(".ctor", "([BLjava/lang/Object;)V", "")]
    [Obsolete("deprecated")]
    public unsafe JsonReader(byte[]? buffer, Java.Lang.Object? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Prevents constructing a second Java object for a peer that already has a handle.
        if (Handle != IntPtr.Zero)
            return;

        // The reader receives a Java copy of buffer.
        var native_buffer = JNIEnv.NewArray(buffer);
        var native_context = JNIEnv.ToLocalJniHandle(context);
        try
        {
            // Two slots in descriptor order: byte array, then context.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (native_buffer);
            __args [1] = new JniArgumentValue (native_context);
            // Start, attach and finish must stay in this order so the finish step sees the new
            // handle.
            var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/Object;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/Object;)V", this, __args);
        }
        finally
        {
            // Copies back into buffer and frees the Java array's local reference.
            if (buffer != null) {
                if (native_buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
            }
            // Frees the context's temporary reference.
            JNIEnv.DeleteLocalRef(native_context);
            GC.KeepAlive(buffer);
            GC.KeepAlive(context);
        }
    }

    // Deprecated overload taking buffer, context and a char array tmp, with no length.
    [Register(".ctor", "([BLjava/lang/Object;[C)V", "")]
    [Obsolete("deprecated")]
    public unsafe JsonReader(byte[]? buffer, Java.Lang.Object? context, char[]? tmp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Early return when the Java object already exists.
        if (Handle != IntPtr.Zero)
            return;

        // Copies buffer into a Java array for the reader.
        var native_buffer = JNIEnv.NewArray(buffer);
        var native_context = JNIEnv.ToLocalJniHandle(context);
        // Copies tmp into a Java char array, which is copied back in finally.
        var native_tmp = JNIEnv.NewArray(tmp);
        try
        {
            // Slot order follows the descriptor: byte array, context, char array.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args [0] = new JniArgumentValue (native_buffer);
            __args [1] = new JniArgumentValue (native_context);
            __args [2] = new JniArgumentValue (native_tmp);
            // The same creation sequence as the other constructors, under this overload's
            // descriptor.
            var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/Object;[C)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/Object;[C)V", this, __args);
        }
        finally
        {
            // Copies buffer back after the call and frees the Java array.
            if (buffer != null) {
                if (native_buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
            }
            // Deletes the context's local reference.
            JNIEnv.DeleteLocalRef(native_context);
            // Copies tmp back from its Java array and frees that array's reference.
            if (tmp != null) {
                if (native_tmp != null) {
                    JNIEnv.CopyArray(native_tmp, tmp);
                    JNIEnv.DeleteLocalRef(native_tmp);
                }
            }
            // Keeps the managed arguments reachable until construction has finished.
            GC.KeepAlive(buffer);
            GC.KeepAlive(context);
            GC.KeepAlive(tmp);
        }
    }

    // Deprecated overload with buffer, context and the two caches. Any non-null cache must be a
    // Java peer, or the casts below throw.
    [Register(".ctor", "([BLjava/lang/Object;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;)V", "")]
    [Obsolete("deprecated")]
    public unsafe JsonReader(byte[]? buffer, Java.Lang.Object? context, IStringCache? keyCache, IStringCache? valuesCache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Returns without work if the peer already has a Java object.
        if (Handle != IntPtr.Zero)
            return;

        // Java copy of buffer for the reader.
        var native_buffer = JNIEnv.NewArray(buffer);
        var native_context = JNIEnv.ToLocalJniHandle(context);
        try
        {
            // Four slots: byte array, context, key cache, value cache. A null cache becomes a zero
            // handle.
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args [0] = new JniArgumentValue (native_buffer);
            __args [1] = new JniArgumentValue (native_context);
            __args [2] = new JniArgumentValue ((keyCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyCache).Handle);
            __args [3] = new JniArgumentValue ((valuesCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) valuesCache).Handle);
            // Creates, attaches and finishes the Java reader, in that order.
            var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/Object;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/Object;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;Lcom/bugsnag/android/repackaged/dslplatform/json/StringCache;)V", this, __args);
        }
        finally
        {
            // Copies buffer back and releases its Java array reference.
            if (buffer != null) {
                if (native_buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
            }
            // Frees the context's temporary reference.
            JNIEnv.DeleteLocalRef(native_context);
            // The caches were passed as borrowed handles, so keeping them alive is all the cleanup
            // they need.
            GC.KeepAlive(buffer);
            GC.KeepAlive(context);
            GC.KeepAlive(keyCache);
            GC.KeepAlive(valuesCache);
        }
    }

    // Java getter called with nonvirtual dispatch, so exactly the reader class's implementation
    // runs. Each read crosses JNI, so read it into a local when it is used more than once.
    public unsafe int CurrentIndex
    {
        [Register("getCurrentIndex", "()I", "")]
        get
        {
            const string __id = "getCurrentIndex.()I";
            // A null argument pointer means no arguments.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
        }
    }

    // Forwards to the Java getter, crossing JNI each time it is read.
    public unsafe int LastHash
    {
        [Register("getLastHash", "()I", "")]
        get
        {
            const string __id = "getLastHash.()I";
            // Returns the Java int unchanged.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
        }
    }

    // The Java string result is converted to a managed string. TransferLocalRef lets GetString
    // free the Java string reference afterwards.
    public unsafe string? LastName
    {
        [Register("getLastName", "()Ljava/lang/String;", "")]
        get
        {
            const string __id = "getLastName.()Ljava/lang/String;";
            // A null Java result yields a null managed string, which is why the type is nullable.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    // Java bytes are signed, so a token byte above 127 arrives negative in this sbyte: for
    // example, Java byte 0xC3 reads as -61. Compare against sbyte values or cast to byte first.
    public unsafe sbyte NextToken
    {
        [Register("getNextToken", "()B", "")]
        get
        {
            const string __id = "getNextToken.()B";
            // A nonvirtual call to the Java getter returning a signed byte.
            return _members.InstanceMethods.InvokeNonvirtualSByteMethod(__id, this, null);
        }
    }

    // Forwards to the Java getter through JNI on every read.
    public unsafe int TokenStart
    {
        [Register("getTokenStart", "()I", "")]
        get
        {
            const string __id = "getTokenStart.()I";
            // Returns the Java int as is.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
        }
    }

    // Passes the buffer's existing peer to Java and wraps whatever buffer Java returns, using its
    // new local reference.
    [Register("appendString", "(Ljava/lang/StringBuffer;)Ljava/lang/StringBuffer;", "")]
    public unsafe Java.Lang.StringBuffer? AppendString(Java.Lang.StringBuffer? buffer)
    {
        const string __id = "appendString.(Ljava/lang/StringBuffer;)Ljava/lang/StringBuffer;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // JniArgumentValue takes the peer object directly, so no temporary reference is
            // created and none is deleted.
            __args [0] = new JniArgumentValue (buffer);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // TransferLocalRef gives the returned reference to the wrapper.
            return Java.Lang.Object.GetObject<Java.Lang.StringBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the buffer's peer reachable until the Java call has finished with it.
            GC.KeepAlive(buffer);
        }
    }

    // StringBuilder overload of AppendString, with the same marshaling as the StringBuffer one.
    [Register("appendString", "(Ljava/lang/StringBuilder;)Ljava/lang/StringBuilder;", "")]
    public unsafe Java.Lang.StringBuilder? AppendString(Java.Lang.StringBuilder? builder)
    {
        const string __id = "appendString.(Ljava/lang/StringBuilder;)Ljava/lang/StringBuilder;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The builder's peer handle is used directly.
            __args [0] = new JniArgumentValue (builder);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The returned builder is wrapped from a new local reference.
            return Java.Lang.Object.GetObject<Java.Lang.StringBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the builder alive across the call.
            GC.KeepAlive(builder);
        }
    }

    // Forwards to the Java calcHash and returns its int unchanged.
    [Register("calcHash", "()I", "")]
    public unsafe int CalcHash()
    {
        const string __id = "calcHash.()I";
        return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
    }

    // Forwards to the Java calcWeakHash. The managed side does no work beyond the JNI call.
    [Register("calcWeakHash", "()I", "")]
    public unsafe int CalcWeakHash()
    {
        const string __id = "calcWeakHash.()I";
        return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
    }

    // No-argument void Java call. Any Java exception it throws surfaces as a managed exception
    // from this method.
    [Register("checkArrayEnd", "()V", "")]
    public unsafe void CheckArrayEnd()
    {
        const string __id = "checkArrayEnd.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // No-argument void call into the reader's checkObjectEnd. Java exceptions propagate to the
    // caller.
    [Register("checkObjectEnd", "()V", "")]
    public unsafe void CheckObjectEnd()
    {
        const string __id = "checkObjectEnd.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // Forwards to the Java comma method. Nothing is returned, so failures can only appear as
    // exceptions.
    [Register("comma", "()V", "")]
    public unsafe void Comma()
    {
        const string __id = "comma.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // The returned Java ArrayList is wrapped as a JavaList, whose operations go to the Java list
    // over JNI. Elements are Java objects that callers cast to the callback's element type.
    [Register("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;)Ljava/util/ArrayList;", "")]
    [JavaTypeParameters(new string[] { "T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject" })]
    public unsafe System.Collections.IList? DeserializeCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject? readObject)
    {
        const string __id = "deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;)Ljava/util/ArrayList;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback is passed as its peer handle, so a managed implementation must already
            // have a Java peer.
            __args [0] = new JniArgumentValue (readObject);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // JavaList takes ownership of the returned list reference.
            return global::Android.Runtime.JavaList.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback alive while Java may call back into it during the call.
            GC.KeepAlive(readObject);
        }
    }

    // Overload that hands Java a target collection instead of returning a new list.
    [Register("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;Ljava/util/Collection;)V", "")]
    [JavaTypeParameters(new string[] { "T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject" })]
    public unsafe void DeserializeCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject? readObject, System.Collections.ICollection? res)
    {
        const string __id = "deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;Ljava/util/Collection;)V";
        // JavaCollection.ToLocalJniHandle supplies a local reference for res, deleted in finally.
        IntPtr native_res = global::Android.Runtime.JavaCollection.ToLocalJniHandle (res);
        try
        {
            // Two slots in descriptor order: callback, then collection.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (readObject);
            __args [1] = new JniArgumentValue (native_res);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Frees the collection's temporary reference and keeps both arguments alive until the
            // call has returned.
            JNIEnv.DeleteLocalRef (native_res);
            GC.KeepAlive(readObject);
            GC.KeepAlive(res);
        }
    }

    // Overload taking the general read callback instead of the deserialize callback, filling res.
    [Register("deserializeCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;Ljava/util/Collection;)V", "")]
    [JavaTypeParameters(new string[] { "T", "S extends T" })]
    public unsafe void DeserializeCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject, System.Collections.ICollection? res)
    {
        const string __id = "deserializeCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;Ljava/util/Collection;)V";
        // Local reference for res, released in finally.
        IntPtr native_res = global::Android.Runtime.JavaCollection.ToLocalJniHandle (res);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (readObject);
            __args [1] = new JniArgumentValue (native_res);
            // Void nonvirtual call, so results can only be seen through res.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Releases the collection reference and keeps the callback alive for the call's
            // duration.
            JNIEnv.DeleteLocalRef (native_res);
            GC.KeepAlive(readObject);
            GC.KeepAlive(res);
        }
    }

    // Returns a new Java list wrapped as JavaList, built with the general read callback.
    [Register("deserializeCollectionCustom", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/ArrayList;", "")]
    [JavaTypeParameters(new string[] { "T", "S extends T" })]
    public unsafe System.Collections.IList? DeserializeCollectionCustom(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject)
    {
        const string __id = "deserializeCollectionCustom.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/ArrayList;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback's peer handle goes straight into the argument slot.
            __args [0] = new JniArgumentValue (readObject);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The wrapper adopts the returned list reference.
            return global::Android.Runtime.JavaList.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback alive until Java has finished calling it.
            GC.KeepAlive(readObject);
        }
    }

    // Returns a JavaList for the Java deserializeNullableCollection result, using the deserialize
    // callback.
    [Register("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;)Ljava/util/ArrayList;", "")]
    [JavaTypeParameters(new string[] { "T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject" })]
    public unsafe System.Collections.IList? DeserializeNullableCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject? readObject)
    {
        const string __id = "deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;)Ljava/util/ArrayList;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback peer is passed without a temporary reference.
            __args [0] = new JniArgumentValue (readObject);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Ownership of the returned list moves to the JavaList wrapper.
            return global::Android.Runtime.JavaList.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback reachable during the call.
            GC.KeepAlive(readObject);
        }
    }

    // Fills the caller's collection through the Java method of the same name, using the
    // deserialize callback.
    [Register("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;Ljava/util/Collection;)V", "")]
    [JavaTypeParameters(new string[] { "T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject" })]
    public unsafe void DeserializeNullableCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject? readObject, System.Collections.ICollection? res)
    {
        const string __id = "deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;Ljava/util/Collection;)V";
        // Temporary reference for res, freed in finally.
        IntPtr native_res = global::Android.Runtime.JavaCollection.ToLocalJniHandle (res);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (readObject);
            __args [1] = new JniArgumentValue (native_res);
            // A void call, so Java's output goes only into the passed collection.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Releases the temporary reference, then keeps the callback and the collection alive
            // up to this point.
            JNIEnv.DeleteLocalRef (native_res);
            GC.KeepAlive(readObject);
            GC.KeepAlive(res);
        }
    }

    // General-callback overload that fills res.
    [Register("deserializeNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;Ljava/util/Collection;)V", "")]
    [JavaTypeParameters(new string[] { "T", "S extends T" })]
    public unsafe void DeserializeNullableCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject, System.Collections.ICollection? res)
    {
        const string __id = "deserializeNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;Ljava/util/Collection;)V";
        // Local reference for the target collection.
        IntPtr native_res = global::Android.Runtime.JavaCollection.ToLocalJniHandle (res);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (readObject);
            __args [1] = new JniArgumentValue (native_res);
            // Invokes the Java method nonvirtually on this reader.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Deletes the collection reference after Java has returned.
            JNIEnv.DeleteLocalRef (native_res);
            GC.KeepAlive(readObject);
            GC.KeepAlive(res);
        }
    }

    // Returns a JavaList from the Java deserializeNullableCollectionCustom, driven by the general
    // read callback.
    [Register("deserializeNullableCollectionCustom", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/ArrayList;", "")]
    [JavaTypeParameters(new string[] { "T", "S extends T" })]
    public unsafe System.Collections.IList? DeserializeNullableCollectionCustom(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject)
    {
        const string __id = "deserializeNullableCollectionCustom.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/ArrayList;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback is passed as its peer.
            __args [0] = new JniArgumentValue (readObject);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Wraps the returned list and takes ownership of its reference.
            return global::Android.Runtime.JavaList.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback alive across the call.
            GC.KeepAlive(readObject);
        }
    }

    // Forwards to the Java endArray. Java exceptions propagate to the caller.
    [Register("endArray", "()V", "")]
    public unsafe void EndArray()
    {
        const string __id = "endArray.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // Forwards to the Java endObject with no arguments.
    [Register("endObject", "()V", "")]
    public unsafe void EndObject()
    {
        const string __id = "endObject.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // Forwards to the Java fillName and returns its int result unchanged.
    [Register("fillName", "()I", "")]
    public unsafe int FillName()
    {
        const string __id = "fillName.()I";
        return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
    }

    // Forwards to the Java fillNameWeakHash and returns its int result.
    [Register("fillNameWeakHash", "()I", "")]
    public unsafe int FillNameWeakHash()
    {
        const string __id = "fillNameWeakHash.()I";
        return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
    }

    // Returns a Java iterator wrapped as IIterator. Each HasNext or Next on it is a further JNI
    // call into Java.
    [Register("iterateOver", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;)Ljava/util/Iterator;", "")]
    [JavaTypeParameters(new string[] { "T extends com.bugsnag.android.repackaged.dslplatform.json.JsonObject" })]
    public unsafe Java.Util.IIterator? IterateOver(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadJsonObject? reader)
    {
        const string __id = "iterateOver.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadJsonObject;)Ljava/util/Iterator;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback's peer is passed directly to the Java method.
            __args [0] = new JniArgumentValue (reader);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The iterator wrapper owns the returned reference.
            return Java.Lang.Object.GetObject<Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback alive only until this call returns. Callers who keep iterating
            // should hold their own reference to it.
            GC.KeepAlive(reader);
        }
    }

    // IIterator over results from the general read callback.
    [Register("iterateOverCustom", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/Iterator;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Util.IIterator? IterateOverCustom(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? reader)
    {
        const string __id = "iterateOverCustom.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/Iterator;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback peer is passed without a temporary reference.
            __args [0] = new JniArgumentValue (reader);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // TransferLocalRef passes the iterator reference to its wrapper.
            return Java.Lang.Object.GetObject<Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback reachable until the Java call has returned.
            GC.KeepAlive(reader);
        }
    }

    // Returns the Java byte as a signed sbyte, so values above 127 arrive negative.
    [Register("last", "()B", "")]
    public unsafe sbyte Last()
    {
        const string __id = "last.()B";
        return _members.InstanceMethods.InvokeNonvirtualSByteMethod(__id, this, null);
    }

    // Forwards to the Java length() and returns its int.
    [Register("length", "()I", "")]
    public unsafe int Length()
    {
        const string __id = "length.()I";
        return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
    }

    // Returns the exception object instead of throwing it, so callers throw the result themselves.
    [Register("newParseError", "(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseError(string? description)
    {
        const string __id = "newParseError.(Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // The description becomes a temporary Java string, deleted in finally.
        var native_description = JNIEnv.NewString(description);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (native_description);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Wraps the returned exception from its local reference.
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Frees the description string even if the Java call throws.
            JNIEnv.DeleteLocalRef (native_description);
        }
    }

    // Overload adding an int position offset, passed through unchanged to Java.
    [Register("newParseError", "(Ljava/lang/String;I)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseError(string? description, int positionOffset)
    {
        const string __id = "newParseError.(Ljava/lang/String;I)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // Temporary Java string for the description.
        var native_description = JNIEnv.NewString(description);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (native_description);
            // The offset goes into the second slot as a plain int, following the descriptor.
            __args [1] = new JniArgumentValue (positionOffset);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Releases the description string.
            JNIEnv.DeleteLocalRef (native_description);
        }
    }

    // Forwards to the Java newParseErrorAt with a description and offset, returning the built
    // exception.
    [Register("newParseErrorAt", "(Ljava/lang/String;I)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseErrorAt(string? description, int positionOffset)
    {
        const string __id = "newParseErrorAt.(Ljava/lang/String;I)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // Java string for the description, freed after the call.
        var native_description = JNIEnv.NewString(description);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (native_description);
            __args [1] = new JniArgumentValue (positionOffset);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The returned exception is wrapped and owns its reference.
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Deletes the temporary string.
            JNIEnv.DeleteLocalRef (native_description);
        }
    }

    // Overload that also passes a Java exception as cause. The cause is passed as its peer, so it
    // is only kept alive and never deleted.
    [Register("newParseErrorAt", "(Ljava/lang/String;ILjava/lang/Exception;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseErrorAt(string? description, int positionOffset, Java.Lang.Exception? cause)
    {
        const string __id = "newParseErrorAt.(Ljava/lang/String;ILjava/lang/Exception;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // Temporary description string.
        var native_description = JNIEnv.NewString(description);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args [0] = new JniArgumentValue (native_description);
            __args [1] = new JniArgumentValue (positionOffset);
            // The cause's peer handle goes directly into the third slot.
            __args [2] = new JniArgumentValue (cause);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Frees the description string and keeps the cause alive until Java has finished.
            JNIEnv.DeleteLocalRef (native_description);
            GC.KeepAlive(cause);
        }
    }

    // Builds an exception from a short description, an offset, a format string and arguments. The
    // params array is marshaled into a new Java Object array.
    [Register("newParseErrorFormat", "(Ljava/lang/String;ILjava/lang/String;[Ljava/lang/Object;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseErrorFormat(string? shortDescription, int positionOffset, string? longDescriptionFormat, params Java.Lang.Object?[]? arguments)
    {
        const string __id = "newParseErrorFormat.(Ljava/lang/String;ILjava/lang/String;[Ljava/lang/Object;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // Two temporary Java strings, both deleted in finally.
        var native_shortDescription = JNIEnv.NewString(shortDescription);
        var native_longDescriptionFormat = JNIEnv.NewString(longDescriptionFormat);
        // Copies the arguments into a Java array, which is copied back after the call.
        var native_arguments = JNIEnv.NewArray(arguments);
        try
        {
            // Four slots in descriptor order: short description, offset, format, argument array.
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args [0] = new JniArgumentValue (native_shortDescription);
            __args [1] = new JniArgumentValue (positionOffset);
            __args [2] = new JniArgumentValue (native_longDescriptionFormat);
            __args [3] = new JniArgumentValue (native_arguments);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Releases both strings whether or not the call succeeded.
            JNIEnv.DeleteLocalRef (native_shortDescription);
            JNIEnv.DeleteLocalRef (native_longDescriptionFormat);
            // Copies the Java argument array back into arguments and frees it. Only elements Java
            // replaced during the call change.
            if (arguments != null) {
                if (native_arguments != null) {
                    JNIEnv.CopyArray(native_arguments, arguments);
                    JNIEnv.DeleteLocalRef(native_arguments);
                }
            }
            GC.KeepAlive(arguments);
        }
    }

    // Builds an exception from six parts. Four strings become temporary Java strings, and the
    // argument object is passed as its peer.
    [Register("newParseErrorWith", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseErrorWith(string? shortDescription, int positionOffset, string? longDescriptionPrefix, string? longDescriptionMessage, Java.Lang.Object? argument, string? longDescriptionSuffix)
    {
        const string __id = "newParseErrorWith.(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // Each managed string is converted separately, and each conversion is matched by a delete
        // in finally.
        var native_shortDescription = JNIEnv.NewString(shortDescription);
        var native_longDescriptionPrefix = JNIEnv.NewString(longDescriptionPrefix);
        var native_longDescriptionMessage = JNIEnv.NewString(longDescriptionMessage);
        var native_longDescriptionSuffix = JNIEnv.NewString(longDescriptionSuffix);
        try
        {
            // Slot order must follow the descriptor exactly: string, int, string, string, object,
            // string.
            JniArgumentValue* __args = stackalloc JniArgumentValue[6];
            __args [0] = new JniArgumentValue (native_shortDescription);
            __args [1] = new JniArgumentValue (positionOffset);
            __args [2] = new JniArgumentValue (native_longDescriptionPrefix);
            __args [3] = new JniArgumentValue (native_longDescriptionMessage);
            __args [4] = new JniArgumentValue (argument);
            __args [5] = new JniArgumentValue (native_longDescriptionSuffix);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Deletes all four temporary strings.
            JNIEnv.DeleteLocalRef (native_shortDescription);
            JNIEnv.DeleteLocalRef (native_longDescriptionPrefix);
            JNIEnv.DeleteLocalRef (native_longDescriptionMessage);
            JNIEnv.DeleteLocalRef (native_longDescriptionSuffix);
            // Keeps the argument object alive until the call returns.
            GC.KeepAlive(argument);
        }
    }

    // Two-argument overload: a description string plus an argument object.
    [Register("newParseErrorWith", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? NewParseErrorWith(string? description, Java.Lang.Object? argument)
    {
        const string __id = "newParseErrorWith.(Ljava/lang/String;Ljava/lang/Object;)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;";
        // Temporary description string, freed in finally.
        var native_description = JNIEnv.NewString(description);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (native_description);
            __args [1] = new JniArgumentValue (argument);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Wraps the returned exception from its local reference.
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Frees the string and keeps the argument alive.
            JNIEnv.DeleteLocalRef (native_description);
            GC.KeepAlive(argument);
        }
    }

    // Reads the next value through the bind callback, passing instance as the bind target. The
    // result comes back as Java.Lang.Object.
    [Register("next", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$BindObject;Ljava/lang/Object;)Ljava/lang/Object;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Lang.Object? Next(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IBindObject? binder, Java.Lang.Object? instance)
    {
        const string __id = "next.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$BindObject;Ljava/lang/Object;)Ljava/lang/Object;";
        // instance needs a temporary local reference, deleted in finally. The binder is passed as
        // its peer.
        IntPtr native_instance = JNIEnv.ToLocalJniHandle (instance);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (binder);
            __args [1] = new JniArgumentValue (native_instance);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The returned object owns its local reference.
            return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Deletes the instance reference and keeps both arguments alive for the call.
            JNIEnv.DeleteLocalRef (native_instance);
            GC.KeepAlive(binder);
            GC.KeepAlive(instance);
        }
    }

    // Reads the next value with the general read callback.
    [Register("next", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/lang/Object;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Lang.Object? Next(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? reader)
    {
        const string __id = "next.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/lang/Object;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback is passed as its peer handle.
            __args [0] = new JniArgumentValue (reader);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Wraps the Java result with ownership of its reference.
            return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback alive while Java may call it.
            GC.KeepAlive(reader);
        }
    }

    // Reads the next value for a Java class token. The class object is passed as its peer.
    [Register("next", "(Ljava/lang/Class;)Ljava/lang/Object;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Lang.Object? Next(Java.Lang.Class? manifest)
    {
        const string __id = "next.(Ljava/lang/Class;)Ljava/lang/Object;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The class peer fills the single argument slot.
            __args [0] = new JniArgumentValue (manifest);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Returns the Java result as an untyped object.
            return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the class object reachable until the call has returned.
            GC.KeepAlive(manifest);
        }
    }

    // Overload taking both a class token and an existing instance.
    [Register("next", "(Ljava/lang/Class;Ljava/lang/Object;)Ljava/lang/Object;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Lang.Object? Next(Java.Lang.Class? manifest, Java.Lang.Object? instance)
    {
        const string __id = "next.(Ljava/lang/Class;Ljava/lang/Object;)Ljava/lang/Object;";
        // Temporary local reference for instance, released in finally.
        IntPtr native_instance = JNIEnv.ToLocalJniHandle (instance);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (manifest);
            __args [1] = new JniArgumentValue (native_instance);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The result is wrapped and owns its reference.
            return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Frees the instance reference and keeps both arguments alive.
            JNIEnv.DeleteLocalRef (native_instance);
            GC.KeepAlive(manifest);
            GC.KeepAlive(instance);
        }
    }

    // Unlike most calls here, this uses InvokeAbstractObjectMethod, which dispatches virtually on
    // the Java object's runtime class.
    [Register("positionDescription", "()Ljava/lang/String;", "")]
    public unsafe string? PositionDescription()
    {
        const string __id = "positionDescription.()Ljava/lang/String;";
        // TransferLocalRef lets GetString free the Java string after converting it.
        return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Overload taking an int offset, which is passed unchanged.
    [Register("positionDescription", "(I)Ljava/lang/String;", "")]
    public unsafe string? PositionDescription(int offset)
    {
        const string __id = "positionDescription.(I)Ljava/lang/String;";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        __args [0] = new JniArgumentValue (offset);
        // A virtually dispatched call whose Java string result is converted and freed.
        return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Returns the Java long as a managed long.
    [Register("positionInStream", "()J", "")]
    public unsafe long PositionInStream()
    {
        const string __id = "positionInStream.()J";
        return _members.InstanceMethods.InvokeNonvirtualInt64Method(__id, this, null);
    }

    // Overload taking an int offset, which goes straight into the argument slot.
    [Register("positionInStream", "(I)J", "")]
    public unsafe long PositionInStream(int offset)
    {
        const string __id = "positionInStream.(I)J";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        __args [0] = new JniArgumentValue (offset);
        // A nonvirtual call returning a 64-bit value.
        return _members.InstanceMethods.InvokeNonvirtualInt64Method(__id, this, __args);
    }

    // Hands Java a copy of newBuffer with newLength. Edits to newBuffer after the call do not
    // reach that copy.
    [Register("process", "([BI)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? Process(byte[]? newBuffer, int newLength)
    {
        const string __id = "process.([BI)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;";
        // NewArray makes the Java copy of newBuffer.
        var native_newBuffer = JNIEnv.NewArray(newBuffer);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (native_newBuffer);
            __args [1] = new JniArgumentValue (newLength);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Wraps the reader Java returns, using its local reference.
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Copies the Java array back into newBuffer and frees its reference.
            if (newBuffer != null) {
                if (native_newBuffer != null) {
                    JNIEnv.CopyArray(native_newBuffer, newBuffer);
                    JNIEnv.DeleteLocalRef(native_newBuffer);
                }
            }
            GC.KeepAlive(newBuffer);
        }
    }

    // InputStreamAdapter wraps the managed stream as a Java InputStream, so Java reads pull bytes
    // from the .NET stream.
    [Register("process", "(Ljava/io/InputStream;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;", "")]
    public unsafe Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader? Process(global::System.IO.Stream? stream)
    {
        const string __id = "process.(Ljava/io/InputStream;)Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;";
        // Local reference to the adapter, deleted in finally. Deleting it does not affect any
        // reference Java holds on its own.
        IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (native_stream);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // Wraps the returned reader.
            return Java.Lang.Object.GetObject<Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Frees the adapter's local reference and keeps the stream alive until the call has
            // returned.
            JNIEnv.DeleteLocalRef (native_stream);
            GC.KeepAlive(stream);
        }
    }

    // Returns the Java byte as a signed value.
    [Register("read", "()B", "")]
    public unsafe sbyte Read()
    {
        const string __id = "read.()B";
        return _members.InstanceMethods.InvokeNonvirtualSByteMethod(__id, this, null);
    }

    // Reads an array using the general read callback. emptyArray is copied into a Java array first
    // and copied back after the call.
    [Register("readArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;[Ljava/lang/Object;)[Ljava/lang/Object;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Lang.Object?[]? ReadArray(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject, Java.Lang.Object?[]? emptyArray)
    {
        const string __id = "readArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;[Ljava/lang/Object;)[Ljava/lang/Object;";
        // Java copy of emptyArray.
        var native_emptyArray = JNIEnv.NewArray(emptyArray);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue (readObject);
            __args [1] = new JniArgumentValue (native_emptyArray);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // GetArray builds a separate managed array from the returned Java array and frees its
            // reference.
            return (Java.Lang.Object?[]?) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Java.Lang.Object));
        }
        finally
        {
            // Copies any changes in the Java copy back into emptyArray.
            if (emptyArray != null) {
                if (native_emptyArray != null) {
                    JNIEnv.CopyArray(native_emptyArray, emptyArray);
                    JNIEnv.DeleteLocalRef(native_emptyArray);
                }
            }
            GC.KeepAlive(readObject);
            GC.KeepAlive(emptyArray);
        }
    }

    // Converts the Java byte array result into a new managed byte[].
    [Register("readBase64", "()[B", "")]
    public unsafe byte[]? ReadBase64()
    {
        const string __id = "readBase64.()[B";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        // TransferLocalRef lets GetArray free the Java array after copying it.
        return (byte[]?) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
    }

    // Returns a JavaList over the Java ArrayList the call produces.
    [Register("readCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/ArrayList;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe System.Collections.IList? ReadCollection(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject)
    {
        const string __id = "readCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/ArrayList;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (readObject);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // JavaList adopts the returned list reference.
            return global::Android.Runtime.JavaList.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback reachable during the call.
            GC.KeepAlive(readObject);
        }
    }

    // Returns the Java string as a managed string, freeing the Java reference.
    [Register("readKey", "()Ljava/lang/String;", "")]
    public unsafe string? ReadKey()
    {
        const string __id = "readKey.()Ljava/lang/String;";
        return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Returns a Java LinkedHashMap wrapper. By LinkedHashMap rules, iteration follows insertion
    // order. Keys and values come from the two callbacks.
    [Register("readMap", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/LinkedHashMap;", "")]
    [JavaTypeParameters(new string[] { "K", "V" })]
    public unsafe Java.Util.LinkedHashMap? ReadMap(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readKey, Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readValue)
    {
        const string __id = "readMap.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/LinkedHashMap;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            // The key and value callbacks fill the two slots in descriptor order.
            __args [0] = new JniArgumentValue (readKey);
            __args [1] = new JniArgumentValue (readValue);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The map wrapper owns the returned reference.
            return Java.Lang.Object.GetObject<Java.Util.LinkedHashMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps both callbacks alive while Java may call them.
            GC.KeepAlive(readKey);
            GC.KeepAlive(readValue);
        }
    }

    // Deprecated Java method, invoked with virtual dispatch.
    [Obsolete("deprecated")]
    [Register("readNext", "()Ljava/lang/String;", "")]
    public unsafe string? ReadNext()
    {
        const string __id = "readNext.()Ljava/lang/String;";
        // The string result is converted and the Java reference freed.
        return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Deprecated Java method returning a char array, which is converted to a new managed char[].
    [Obsolete("deprecated")]
    [Register("readNumber", "()[C", "")]
    public unsafe char[]? ReadNumber()
    {
        const string __id = "readNumber.()[C";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        // GetArray copies the Java chars out and takes the array reference.
        return (char[]?) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(char));
    }

    // Returns a LinkedHashSet wrapper. Per LinkedHashSet rules, iteration follows insertion order.
    [Register("readSet", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/LinkedHashSet;", "")]
    [JavaTypeParameters(new string[] { "T" })]
    public unsafe Java.Util.LinkedHashSet? ReadSet(Com.Bugsnag.Android.Repackaged.Dslplatform.Json.JsonReader.IReadObject? readObject)
    {
        const string __id = "readSet.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;)Ljava/util/LinkedHashSet;";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (readObject);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The set wrapper owns the returned reference.
            return Java.Lang.Object.GetObject<Java.Util.LinkedHashSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the callback alive across the call.
            GC.KeepAlive(readObject);
        }
    }

    // Converts the Java char array result to a new managed char[].
    [Register("readSimpleQuote", "()[C", "")]
    public unsafe char[]? ReadSimpleQuote()
    {
        const string __id = "readSimpleQuote.()[C";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        // The array reference is consumed by GetArray.
        return (char[]?) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(char));
    }

    // Returns the Java string as managed text.
    [Register("readSimpleString", "()Ljava/lang/String;", "")]
    public unsafe string? ReadSimpleString()
    {
        const string __id = "readSimpleString.()Ljava/lang/String;";
        return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Converts the Java string result and frees its reference.
    [Register("readString", "()Ljava/lang/String;", "")]
    public unsafe string? ReadString()
    {
        const string __id = "readString.()Ljava/lang/String;";
        return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Deprecated: passes the managed stream to Java through an InputStreamAdapter.
    [Obsolete("deprecated")]
    [Register("reset", "(Ljava/io/InputStream;)V", "")]
    public unsafe void Reset(global::System.IO.Stream? stream)
    {
        const string __id = "reset.(Ljava/io/InputStream;)V";
        // Local reference to the adapter, deleted in finally.
        IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (native_stream);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Frees the adapter reference and keeps the stream alive until Java returns.
            JNIEnv.DeleteLocalRef (native_stream);
            GC.KeepAlive(stream);
        }
    }

    // Forwards to the Java scanNumber and returns its int.
    [Register("scanNumber", "()I", "")]
    public unsafe int ScanNumber()
    {
        const string __id = "scanNumber.()I";
        return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
    }

    // Void Java call. Java exceptions surface as managed ones.
    [Register("semicolon", "()V", "")]
    public unsafe void Semicolon()
    {
        const string __id = "semicolon.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // Returns the Java byte as a signed sbyte.
    [Register("skip", "()B", "")]
    public unsafe sbyte Skip()
    {
        const string __id = "skip.()B";
        return _members.InstanceMethods.InvokeNonvirtualSByteMethod(__id, this, null);
    }

    // Forwards to the Java startArray with no arguments.
    [Register("startArray", "()V", "")]
    public unsafe void StartArray()
    {
        const string __id = "startArray.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // Passes name as a temporary Java string.
    [Register("startAttribute", "(Ljava/lang/String;)V", "")]
    public unsafe void StartAttribute(string? name)
    {
        const string __id = "startAttribute.(Ljava/lang/String;)V";
        // Java string created for the name, deleted in finally.
        var native_name = JNIEnv.NewString(name);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (native_name);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Frees the name string even if the call throws.
            JNIEnv.DeleteLocalRef (native_name);
        }
    }

    // Forwards to the Java startObject with no arguments.
    [Register("startObject", "()V", "")]
    public unsafe void StartObject()
    {
        const string __id = "startObject.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
    }

    // Returns the Java boolean from wasFalse.
    [Register("wasFalse", "()Z", "")]
    public unsafe bool WasFalse()
    {
        const string __id = "wasFalse.()Z";
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
    }

    // Byte-array overload: name is copied into a Java array for the comparison and copied back
    // afterwards.
    [Register("wasLastName", "([B)Z", "")]
    public unsafe bool WasLastName(byte[]? name)
    {
        const string __id = "wasLastName.([B)Z";
        // Java copy of name.
        var native_name = JNIEnv.NewArray(name);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (native_name);
            // The boolean is returned from inside try, so the finally cleanup still runs first.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, __args);
        }
        finally
        {
            // Copies the Java array back into name and frees its reference.
            if (name != null) {
                if (native_name != null) {
                    JNIEnv.CopyArray(native_name, name);
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }
            GC.KeepAlive(name);
        }
    }

    // String overload: name becomes a temporary Java string.
    [Register("wasLastName", "(Ljava/lang/String;)Z", "")]
    public unsafe bool WasLastName(string? name)
    {
        const string __id = "wasLastName.(Ljava/lang/String;)Z";
        // Temporary Java string, deleted in finally.
        var native_name = JNIEnv.NewString(name);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (native_name);
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, __args);
        }
        finally
        {
            // Frees the string after the comparison.
            JNIEnv.DeleteLocalRef (native_name);
        }
    }

    // Returns the Java boolean from wasNull.
    [Register("wasNull", "()Z", "")]
    public unsafe bool WasNull()
    {
        const string __id = "wasNull.()Z";
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
    }

    // Returns the Java boolean from wasTrue through a nonvirtual call.
    [Register("wasTrue", "()Z", "")]
    public unsafe bool WasTrue()
    {
        const string __id = "wasTrue.()Z";
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
    }
}

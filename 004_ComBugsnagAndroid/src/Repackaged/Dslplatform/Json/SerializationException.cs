/*
 * Binds the Java SerializationException, a RuntimeException subtype, so managed code can construct
 * it with a reason, with a reason and a cause, or with only a cause. Each public constructor
 * starts with a zero handle and returns early if one is already set. Otherwise it creates the Java
 * object in three ordered steps: StartCreateInstance, then SetHandle with the new local reference,
 * then FinishCreateInstance with the same signature and arguments. String reasons become Java
 * string local references that are deleted once construction ends, and cause wrappers are kept
 * alive across the calls.
 */
using System;
using Android.Runtime;
using Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{

    /// <summary>
    /// Serialization exception
    /// </summary>
    [global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/SerializationException", DoNotGenerateAcw = true)]
    public partial class SerializationException : global::Java.Lang.RuntimeException
    {
        /// <summary>
        /// Member table for the SerializationException class; the constructors use its
        /// InstanceMethods to create the Java object.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/SerializationException", typeof (SerializationException));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java handle without creating a Java object.
        /// </summary>
        protected SerializationException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a Java SerializationException with a reason message through the (String) Java
        /// constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe SerializationException (string? reason)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set only when a Java instance was attached during base
            // construction. Returning here keeps the wrapper from getting a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Java string for the reason. FinishCreateInstance receives the same __args, so the
            // string is deleted only in the finally.
            IntPtr native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_reason);
                // Passing GetType() lets a managed subclass be created with its own Java class.
                // The same signature string must be used in both the Start and the Finish call.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                // Binding the handle before FinishCreateInstance links this wrapper to the Java
                // object for the rest of construction; TransferLocalRef makes the wrapper own the
                // local reference.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
            }
        }

        /// <summary>
        /// Creates the exception with both a message and a cause through the (String, Throwable)
        /// Java constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe SerializationException (string? reason, global::Java.Lang.Throwable? cause)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_reason);
                // A null cause is passed as a zero handle, so the Java constructor receives null
                // for it.
                __args [1] = new global::Java.Interop.JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
                // Keeps the cause wrapper from being collected while its handle is in use by both
                // create calls.
                GC.KeepAlive (cause);
            }
        }

        /// <summary>
        /// Cause-only constructor. It creates no local references, so its finally only keeps cause
        /// alive.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
        public unsafe SerializationException (global::Java.Lang.Throwable? cause)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
            } finally {
                GC.KeepAlive (cause);
            }
        }

    }
}

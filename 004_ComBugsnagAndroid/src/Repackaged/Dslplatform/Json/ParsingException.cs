/*
 * Lets managed code create and catch the Java ParsingException, an IOException subtype. Its only
 * public way to get an instance is the pair of static Create factories. They convert the reason to
 * a Java string, call the matching Java create method through _members, and wrap the returned
 * handle. The protected handle constructor serves for wrapping existing Java instances.
 */
using System;
using Android.Runtime;
using Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{

    /// <summary>
    /// Parsing exception
    /// </summary>
    [global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/ParsingException", DoNotGenerateAcw = true)]
    public partial class ParsingException : global::Java.IO.IOException
    {
        /// <summary>
        /// Member table for the ParsingException Java class; both Create methods look up their
        /// static targets here.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/ParsingException", typeof (ParsingException));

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
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Wraps an existing Java ParsingException handle without creating a Java object.
        /// </summary>
        protected ParsingException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Factory for a new exception with a reason message. withStackTrace is passed to Java as a
        /// boolean, and the Java method decides its effect.
        /// </summary>
        [global::Android.Runtime.Register ("create", "(Ljava/lang/String;Z)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
        public unsafe static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException Create (string? reason, bool withStackTrace)
        {
            // NewString makes a Java string local reference from reason, which the finally deletes
            // whatever the call does.
            IntPtr native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_reason);
                // The bool goes into the JNI argument as a Java boolean, matching the Z in the
                // signature.
                __args [1] = new global::Java.Interop.JniArgumentValue (withStackTrace);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljava/lang/String;Z)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", __args);
                // Wraps the returned local reference as a ParsingException, and the wrapper takes
                // ownership of it.
                return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
            }
        }

        /// <summary>
        /// Variant that also records a cause. The cause is passed as its existing handle, or as
        /// Java null when it is null.
        /// </summary>
        [global::Android.Runtime.Register ("create", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", "")]
        public unsafe static global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException? Create (string? reason, global::Java.Lang.Throwable? cause, bool withStackTrace)
        {
            IntPtr native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
            try {
                 global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_reason);
                __args [1] = new global::Java.Interop.JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
                __args [2] = new global::Java.Interop.JniArgumentValue (withStackTrace);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljava/lang/String;Ljava/lang/Throwable;Z)Lcom/bugsnag/android/repackaged/dslplatform/json/ParsingException;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ParsingException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
                // reason needs no KeepAlive because only its Java string was passed. cause is a
                // wrapper whose own handle was passed, so it is kept alive until the call ends.
                GC.KeepAlive (cause);
            }
        }

    }
}

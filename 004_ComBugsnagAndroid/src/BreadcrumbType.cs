/*
 * Exposes a Java enum of breadcrumb source kinds to .NET through JNI. Each named property reads
 * the matching Java static field and wraps the returned reference in a managed peer. ValueOf and
 * Values forward to the Java enum's static valueOf and values methods. All field and method
 * lookups, and the class handle and managed type reported to the base class, come from the single
 * shared _members object.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Bugsnag.Android
{
    /// <summary>
    /// Represents the different type of source a breadcrumb can be logged from.
    /// </summary>
    [Register("com/bugsnag/android/BreadcrumbType", DoNotGenerateAcw = true)]
    public sealed class BreadcrumbType : Java.Lang.Enum
    {
        /// <summary>
        /// Caches JNI lookups for the Java class named here, so field and method IDs are resolved
        /// once and reused by every member below.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/BreadcrumbType", typeof(BreadcrumbType));

        [Register("ERROR")]
        public static BreadcrumbType Error
        {
            // The encoded name is the field name, a dot, then its JNI type signature, so this
            // reads the static ERROR field of type BreadcrumbType.
            get { return GetStaticValue("ERROR.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("LOG")]
        public static BreadcrumbType Log
        {
            get { return GetStaticValue("LOG.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("MANUAL")]
        public static BreadcrumbType Manual
        {
            get { return GetStaticValue("MANUAL.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("NAVIGATION")]
        public static BreadcrumbType Navigation
        {
            get { return GetStaticValue("NAVIGATION.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("PROCESS")]
        public static BreadcrumbType Process
        {
            get { return GetStaticValue("PROCESS.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("REQUEST")]
        public static BreadcrumbType Request
        {
            get { return GetStaticValue("REQUEST.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("STATE")]
        public static BreadcrumbType State
        {
            get { return GetStaticValue("STATE.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        [Register("USER")]
        public static BreadcrumbType User
        {
            get { return GetStaticValue("USER.Lcom/bugsnag/android/BreadcrumbType;"); }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same cached peer type as
        /// ThresholdClass.
        /// </summary>
        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold overrides report this binding's Java class and managed type from
        /// _members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the wrapper whether it now owns the given
        /// reference.
        /// </summary>
        internal BreadcrumbType(nint javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Shared by all eight getters; nothing is cached here, so each property read performs a
        /// fresh JNI field read and peer lookup.
        /// </summary>
        private static BreadcrumbType GetStaticValue(string encodedMember)
        {
            JniObjectReference reference = _members.StaticFields.GetObjectValue(encodedMember);
            // TransferLocalRef hands the local reference to the wrapper, so it is not left
            // dangling in the JNI frame.
            return Java.Lang.Object.GetObject<BreadcrumbType>(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/BreadcrumbType;", "")]
        public static unsafe BreadcrumbType ValueOf(string value)
        {
            // Allocates a Java string local reference, freed in the finally block even when the
            // call throws.
            nint nativeValue = JNIEnv.NewString(value);
            try
            {
                // One slot, matching the single String parameter in the method signature.
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeValue);
                // Java matches names exactly against the constants, so "ERROR" resolves but
                // "error" is rejected on the Java side.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/BreadcrumbType;", arguments);
                return Java.Lang.Object.GetObject<BreadcrumbType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("values", "()[Lcom/bugsnag/android/BreadcrumbType;", "")]
        public static unsafe BreadcrumbType[] Values()
        {
            // values() takes no parameters, so no argument array is passed.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/bugsnag/android/BreadcrumbType;", null);
            // Converts the returned Java array into a managed array of peers, taking ownership of
            // the array's local reference.
            return (BreadcrumbType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(BreadcrumbType));
        }
    }
}

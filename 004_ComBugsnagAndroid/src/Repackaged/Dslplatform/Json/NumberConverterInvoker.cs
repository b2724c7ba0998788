/*
 * Gives the runtime a concrete type it can create around an existing Java object of the
 * NumberConverter class named in the Register attribute. It keeps its own static _members table
 * for that class name, and the two overrides point member lookups and the threshold type at this
 * class rather than at the base.
 */
using Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    [global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/NumberConverter", DoNotGenerateAcw = true)]
    internal partial class NumberConverterInvoker : global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.NumberConverter
    {

        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/NumberConverter", typeof (NumberConverterInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a handle the runtime already holds, with transfer deciding who owns the reference.
        /// No Java object is created here.
        /// </summary>
        public NumberConverterInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

    }
}

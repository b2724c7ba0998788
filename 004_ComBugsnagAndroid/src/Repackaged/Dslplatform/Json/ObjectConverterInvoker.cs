/*
 * Gives the runtime a concrete class to instantiate when a Java ObjectConverter handle must be
 * wrapped, since ObjectConverter itself is abstract and cannot be created directly. It keeps its
 * own _members table under the same Java class name. Its constructor passes the handle and
 * ownership mode straight to the protected ObjectConverter constructor, and the two overrides
 * point member lookups and the threshold type at this class.
 */
using Com.Bugsnag.Android.Repackaged.Dslplatform.Json;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    [global::Android.Runtime.Register("com/bugsnag/android/repackaged/dslplatform/json/ObjectConverter", DoNotGenerateAcw = true)]
    internal partial class ObjectConverterInvoker : global::Com.Bugsnag.Android.Repackaged.Dslplatform.Json.ObjectConverter
    {

        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/ObjectConverter", typeof (ObjectConverterInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public ObjectConverterInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

    }
}

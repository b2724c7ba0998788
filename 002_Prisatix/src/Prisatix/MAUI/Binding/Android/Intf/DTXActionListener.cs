/*
 * Lets .NET code and Java code pass the onLeaveAction(DTXActionImpl) listener to each other in
 * both directions. The invoker wraps a Java object that implements the interface. It checks that
 * object's type when constructed, holds a global reference to the object's class, looks up the
 * method ID on first use and calls the method through JNI. The implementor is a Java-visible
 * object whose onLeaveAction raises a .NET EventHandler. That handler receives the sender given at
 * construction and a DTXActionEventArgs carrying the action. The static callback converts incoming
 * Java calls into calls on the managed interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Intf
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.prisatix.android.agent.intf']/interface[@name='DTXActionListener']"
    [global::Android.Runtime.Register("com/prisatix/android/agent/intf/DTXActionListener", DoNotGenerateAcw = true)]
    internal partial class IDTXActionListenerInvoker : global::Java.Lang.Object, IDTXActionListener {

        /// <summary>
        /// Global reference to the wrapped object's own runtime class, owned by this invoker. It is
        /// used for method lookup and as ThresholdClass, and is released in Dispose.
        /// </summary>
        IntPtr class_ref;

        public static new IDTXActionListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDTXActionListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Runs before the base constructor stores the handle. An object that does not
            // implement the Java interface is rejected with an InvalidCastException that names its
            // real class.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.prisatix.android.agent.intf.DTXActionListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deletes the global reference only once; zeroing the field makes a repeated Dispose
            // skip the delete.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IDTXActionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only for the current JNI
            // frame. It is promoted to a global reference for the invoker's lifetime, and the
            // local one is then freed.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_;
#pragma warning disable 0169
        static Delegate GetOnLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_Handler ()
        {
            if (cb_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_ == null)
                cb_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_);
            return cb_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_;
        }

        /// <summary>
        /// Runs when Java calls onLeaveAction on a managed implementation. It looks up wrappers for
        /// both references without taking ownership and forwards the action, which may be null.
        /// </summary>
        static void n_OnLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Prisatix.MAUI.Binding.Android.Intf.IDTXActionListener __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Intf.IDTXActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Prisatix.MAUI.Binding.Android.DTXActionImpl? p0 = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.DTXActionImpl> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnLeaveAction (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID, resolved on the first call and reused afterwards.
        /// </summary>
        IntPtr id_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_;
        public unsafe void OnLeaveAction (global::Prisatix.MAUI.Binding.Android.DTXActionImpl? p0)
        {
            // The lookup is done against the object's concrete class, so the ID fits whichever
            // class implements the interface.
            if (id_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_ == IntPtr.Zero)
                id_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_ = JNIEnv.GetMethodID (class_ref, "onLeaveAction", "(Lcom/prisatix/android/agent/DTXActionImpl;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // A null p0 is passed to Java as a null reference.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLeaveAction_Lcom_prisatix_android_agent_DTXActionImpl_, __args);
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/intf/DTXActionListener", typeof (IDTXActionListenerInvoker));
        static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => class_ref;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    }

    public partial class DTXActionEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// The action received from Java; it may be null.
        /// </summary>
        global::Prisatix.MAUI.Binding.Android.DTXActionImpl? p0;

        public DTXActionEventArgs (global::Prisatix.MAUI.Binding.Android.DTXActionImpl? p0)
        {
            this.p0 = p0;
        }

        public global::Prisatix.MAUI.Binding.Android.DTXActionImpl? P0 {
            get { return p0; }
        }
    }

    [global::Android.Runtime.RegisterAttribute ("mono/com/prisatix/android/agent/intf/DTXActionListenerImplementor")]
    internal sealed partial class IDTXActionListenerImplementor : global::Java.Lang.Object, IDTXActionListener {

        /// <summary>
        /// Passed as the sender of every Handler call.
        /// </summary>
        object? sender;

        public unsafe IDTXActionListenerImplementor (object? sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already bound, the early return also skips the assignment below,
            // so sender stays null.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
            // Set only after the Java peer exists.
            this.sender = sender;
        }

#pragma warning disable 0649
        /// <summary>
        /// Subscribers to onLeaveAction; null means nobody is listening.
        /// </summary>
        public EventHandler<DTXActionEventArgs>? Handler;
#pragma warning restore 0649

        public void OnLeaveAction (global::Prisatix.MAUI.Binding.Android.DTXActionImpl? p0)
        {
            // Copying the delegate into a local keeps the null check and the call on the same
            // value, even if a subscriber is removed in between.
            var __h = Handler;
            if (__h != null)
                __h (sender, new global::Prisatix.MAUI.Binding.Android.Intf.DTXActionEventArgs (p0));
        }
        /// <summary>
        /// True when no handler is attached.
        /// </summary>
        internal static bool __IsEmpty (global::Prisatix.MAUI.Binding.Android.Intf.IDTXActionListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}

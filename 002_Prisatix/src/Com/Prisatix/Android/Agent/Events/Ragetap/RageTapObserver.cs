/*
 * Exposes a Java listener class to .NET so managed code can create one, call its onRageTap method
 * through JNI, or subclass it and override OnRageTap. Calls from .NET pack the session, tap and
 * flag into JNI argument values and invoke the Java method. When a managed subclass overrides the
 * method, Java's calls enter through the static n_ callback, which wraps the raw handles and
 * dispatches to the virtual OnRageTap. All lookups share the static _members cache, which is keyed
 * by the Java class name in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Prisatix.Android.Ragetap.Detection;
using Prisatix.MAUI.Binding.Android.Data;

namespace Com.Prisatix.Android.Agent.Events.Ragetap
{
    [Register("com/prisatix/android/agent/events/ragetap/RageTapObserver", DoNotGenerateAcw = true)]
    public class RageTapObserver : global::Java.Lang.Object, global::Com.Prisatix.Android.Ragetap.Detection.IRageTapListener
    {
        /// <summary>
        /// Caches the Java class reference and the method IDs for this class, and every member
        /// below resolves through it, so the class name must match the Java class exactly or the
        /// lookups fail on first use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/events/ragetap/RageTapObserver", typeof(RageTapObserver));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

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

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists; transfer
        /// says whether this wrapper takes over that reference and later releases it.
        /// </summary>
        protected RageTapObserver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe RageTapObserver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A nonzero handle means Java already created this object and activated its managed
            // peer, so making a second Java instance here would be wrong.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass be backed by its own generated Java
            // class; SetHandle adopts the returned local reference before FinishCreateInstance
            // completes construction.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <java-name>
        /// onRageTap
        /// </java-name>
        [Register("onRageTap", "(Lcom/prisatix/android/agent/data/Session;Lcom/prisatix/android/ragetap/detection/RageTap;Z)V", "GetOnRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_ZHandler")]
        public virtual unsafe void OnRageTap(global::Prisatix.MAUI.Binding.Android.Data.Session? session, global::Com.Prisatix.Android.Ragetap.Detection.RageTap? rageTap, bool evaluateSessionSplit)
        {
            const string __id = "onRageTap.(Lcom/prisatix/android/agent/data/Session;Lcom/prisatix/android/ragetap/detection/RageTap;Z)V";
            try
            {
                // Slots follow the JNI signature order of Session, RageTap and boolean; a null
                // managed argument becomes a zero handle, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((global::Java.Lang.Object)session).Handle);
                __args[1] = new JniArgumentValue(rageTap == null ? IntPtr.Zero : ((global::Java.Lang.Object)rageTap).Handle);
                __args[2] = new JniArgumentValue(evaluateSessionSplit);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the JNI call returns, so finalization cannot
                // release their handles while Java is still using them.
                GC.KeepAlive(session);
                GC.KeepAlive(rageTap);
            }
        }

        private static Delegate? cb_onRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_Z;
#pragma warning disable 0169
        /// <summary>
        /// The runtime calls this connector, named in the Register attribute, when a managed
        /// subclass overrides OnRageTap; the delegate is built once and kept in the static field so
        /// the native callback stays alive.
        /// </summary>
        private static Delegate GetOnRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_ZHandler()
        {
            if (cb_onRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_Z is null)
                cb_onRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLZ_V)n_OnRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_Z);
            return cb_onRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_Z;
        }

        /// <summary>
        /// Java's onRageTap enters here for an overriding subclass. The handles are wrapped without
        /// taking ownership, since JNI owns these references for the call, and then the override
        /// runs. The ! marks only silence nullable warnings; a Java null still arrives as null.
        /// </summary>
        private static void n_OnRageTap_Lcom_prisatix_android_agent_data_Session_Lcom_prisatix_android_ragetap_detection_RageTap_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_session, IntPtr native_rageTap, bool evaluateSessionSplit)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapObserver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var session = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Data.Session>(native_session, JniHandleOwnership.DoNotTransfer)!;
            var rageTap = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Ragetap.Detection.RageTap>(native_rageTap, JniHandleOwnership.DoNotTransfer)!;
            __this.OnRageTap(session, rageTap, evaluateSessionSplit);
        }
#pragma warning restore 0169
    }
}

/*
 * Wraps a Java object that reports a battery level as an int. GenerateBatteryTracker calls the
 * Java static factory with a Context and wraps the tracker it returns. CaptureBatteryLevel calls
 * the Java virtual method on every call and keeps no cached value on the .NET side. A cached
 * delegate and a static callback let Java's captureBatteryLevel reach a .NET override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Metrics
{
    [global::Android.Runtime.RegisterAttribute("com/prisatix/android/agent/metrics/BatteryTracker", DoNotGenerateAcw = true)]
    public partial class BatteryTracker : global::Java.Lang.Object
    {
        /// <summary>
        /// Created once, on the first request.
        /// </summary>
        static Delegate? cb_captureBatteryLevel;
#pragma warning disable 0169
        static Delegate GetCaptureBatteryLevelHandler()
        {
            if (cb_captureBatteryLevel is null)
                cb_captureBatteryLevel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_CaptureBatteryLevel);
            return cb_captureBatteryLevel;
        }

        /// <summary>
        /// Java-to-managed path; it forwards to the virtual method so a subclass override supplies
        /// the level.
        /// </summary>
        static int n_CaptureBatteryLevel(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<BatteryTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CaptureBatteryLevel();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='BatteryTracker']/method[@name='captureBatteryLevel' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("captureBatteryLevel", "()I", "GetCaptureBatteryLevelHandler")]
        public virtual unsafe int CaptureBatteryLevel()
        {
            const string __id = "captureBatteryLevel.()I";
            // A fresh JNI call each time, so two calls can return different values.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='BatteryTracker']/method[@name='generateBatteryTracker' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("generateBatteryTracker", "(Landroid/content/Context;)Lcom/prisatix/android/agent/metrics/BatteryTracker;", "")]
        public static unsafe global::Prisatix.MAUI.Binding.Android.Metrics.BatteryTracker GenerateBatteryTracker(global::Android.Content.Context? context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is passed as a null Java reference.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The static factory decides which tracker to return; the wrapper takes over its
                // local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod("generateBatteryTracker.(Landroid/content/Context;)Lcom/prisatix/android/agent/metrics/BatteryTracker;", __args);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.BatteryTracker>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Keeps the Context wrapper, and with it the handle, alive until the Java call has
                // finished.
                global::System.GC.KeepAlive(context);
            }
        }

        internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java tracker; transfer decides who owns the reference.
        /// </summary>
        protected BatteryTracker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// JNI lookup table for this Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/metrics/BatteryTracker", typeof(BatteryTracker));
    }
}

/*
 * Wraps a Java object that is built from an Android Context and a version-provider interface and
 * then yields an AppVersion through determineAppVersion. The constructor passes both arguments'
 * JNI handles to the Java constructor. It keeps the managed argument objects alive until that call
 * has finished. DetermineAppVersion invokes the Java method and wraps the result. A cached
 * delegate and a static callback route Java calls of determineAppVersion to a .NET override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Prisatix.MAUI.Binding.Android.Util;

namespace Prisatix.MAUI.Binding.Android.Metrics
{
    [global::Android.Runtime.RegisterAttribute("com/prisatix/android/agent/metrics/AppVersionTracker", DoNotGenerateAcw = true)]
    public partial class AppVersionTracker : global::Java.Lang.Object
    {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='AppVersionTracker']/constructor[@name='AppVersionTracker' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.prisatix.android.agent.util.SdkVersionProvider']]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Landroid/content/Context;Lcom/prisatix/android/agent/util/SdkVersionProvider;)V", "")]
        public unsafe AppVersionTracker(global::Android.Content.Context? context, global::Prisatix.MAUI.Binding.Android.Util.ISdkVersionProvider? sdkVersionProvider) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Skips Java construction when a Java peer is already bound to this object.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null argument is passed as a null Java reference. The provider is cast to
                // Java.Lang.Object to read its handle, so an implementation that is not a
                // Java.Lang.Object throws InvalidCastException here.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((sdkVersionProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object)sdkVersionProvider).Handle);
                // The same signature string in both calls selects the two-argument Java
                // constructor; it must match the JNI descriptor exactly.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lcom/prisatix/android/agent/util/SdkVersionProvider;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Lcom/prisatix/android/agent/util/SdkVersionProvider;)V", this, __args);
            }
            finally
            {
                // Keeps both wrappers from being collected, along with the handles they hold,
                // while the raw handles are still in use by the Java constructor.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(sdkVersionProvider);
            }
        }

        /// <summary>
        /// Cached after its first creation.
        /// </summary>
        static Delegate? cb_determineAppVersion;
#pragma warning disable 0169
        static Delegate GetDetermineAppVersionHandler()
        {
            if (cb_determineAppVersion is null)
                cb_determineAppVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_DetermineAppVersion);
            return cb_determineAppVersion;
        }

        /// <summary>
        /// ToLocalJniHandle gives the Java caller a new local reference to the returned AppVersion;
        /// a null result becomes a null reference.
        /// </summary>
        static IntPtr n_DetermineAppVersion(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AppVersionTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.DetermineAppVersion());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='AppVersionTracker']/method[@name='determineAppVersion' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("determineAppVersion", "()Lcom/prisatix/android/agent/metrics/AppVersion;", "GetDetermineAppVersionHandler")]
        public virtual unsafe global::Prisatix.MAUI.Binding.Android.Metrics.AppVersion DetermineAppVersion()
        {
            const string __id = "determineAppVersion.()Lcom/prisatix/android/agent/metrics/AppVersion;";
            // Virtual dispatch, so a Java or .NET override of determineAppVersion is used; each
            // call asks Java again.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // The wrapper takes over the returned local reference.
            return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.AppVersion>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
        protected AppVersionTracker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// JNI lookup table keyed by the Java class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/metrics/AppVersionTracker", typeof(AppVersionTracker));
    }
}

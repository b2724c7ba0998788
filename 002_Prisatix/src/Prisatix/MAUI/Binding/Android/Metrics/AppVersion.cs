/*
 * Exposes a Java object holding an app version as a long code and a string name. VersionCode and
 * VersionName each read through a virtual JNI getter. Each getter also has a cached delegate and a
 * static callback, so Java calls to getVersionCode and getVersionName reach a .NET override.
 * CreateAppVersion calls the Java static factory with both values and wraps the object it returns.
 * There is no public constructor, so instances come from the factory or from the runtime wrapping
 * an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Metrics
{
    [global::Android.Runtime.RegisterAttribute("com/prisatix/android/agent/metrics/AppVersion", DoNotGenerateAcw = true)]
    public partial class AppVersion : global::Java.Lang.Object
    {
        /// <summary>
        /// Built on the first request and reused after that.
        /// </summary>
        static Delegate? cb_getVersionCode;
#pragma warning disable 0169
        static Delegate GetGetVersionCodeHandler()
        {
            if (cb_getVersionCode is null)
                cb_getVersionCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetVersionCode);
            return cb_getVersionCode;
        }

        /// <summary>
        /// Java-to-managed path for getVersionCode; the Java long ("J") maps directly to Int64.
        /// </summary>
        static long n_GetVersionCode(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AppVersion>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.VersionCode;
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Int64 VersionCode
        {
            [global::Android.Runtime.RegisterAttribute("getVersionCode", "()J", "GetGetVersionCodeHandler")]
            get {
                const string __id = "getVersionCode.()J";
                // Virtual dispatch, so a Java subclass's getter is used; the value is read fresh
                // on each access.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_getVersionName;
#pragma warning disable 0169
        static Delegate GetGetVersionNameHandler()
        {
            if (cb_getVersionName is null)
                cb_getVersionName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetVersionName);
            return cb_getVersionName;
        }

        /// <summary>
        /// Returns a new local string reference to the Java caller.
        /// </summary>
        static IntPtr n_GetVersionName(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<AppVersion>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.VersionName);
        }
#pragma warning restore 0169

        public virtual unsafe string VersionName
        {
            [global::Android.Runtime.RegisterAttribute("getVersionName", "()Ljava/lang/String;", "GetGetVersionNameHandler")]
            get {
                const string __id = "getVersionName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The conversion takes over the returned local reference and frees it.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='AppVersion']/method[@name='createAppVersion' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("createAppVersion", "(JLjava/lang/String;)Lcom/prisatix/android/agent/metrics/AppVersion;", "")]
        public static unsafe global::Prisatix.MAUI.Binding.Android.Metrics.AppVersion CreateAppVersion(long versionCode, string versionName)
        {
            // Local reference for the name; the finally block deletes it even if the factory
            // throws.
            IntPtr native_versionName = JNIEnv.NewString(versionName);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Slot order follows the JNI signature (long first, then String). For example,
                // CreateAppVersion(42, "1.2") puts 42 in slot 0 and the string handle in slot 1.
                __args[0] = new JniArgumentValue(versionCode);
                __args[1] = new JniArgumentValue(native_versionName);
                var __rm = _members.StaticMethods.InvokeObjectMethod("createAppVersion.(JLjava/lang/String;)Lcom/prisatix/android/agent/metrics/AppVersion;", __args);
                // The wrapper takes ownership of the local reference returned by the factory.
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.AppVersion>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_versionName);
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
        /// Used by the runtime to wrap an existing Java AppVersion; transfer decides who owns the
        /// reference.
        /// </summary>
        protected AppVersion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Lookup table for the Java class's methods and fields, keyed by its JNI name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/metrics/AppVersion", typeof(AppVersion));
    }
}

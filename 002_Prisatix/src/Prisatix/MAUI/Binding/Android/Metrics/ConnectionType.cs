/*
 * Exposes a Java enum of five connection kinds to .NET. Each static property reads the matching
 * static field through JNI on every access and wraps that constant. ProtocolValue asks a constant
 * for its protocol string. ValueOf and Values forward to the enum's standard static methods. The
 * class is sealed and its constructor internal, so instances come only from these Java lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Metrics
{
    [global::Android.Runtime.RegisterAttribute("com/prisatix/android/agent/metrics/ConnectionType", DoNotGenerateAcw = true)]
    public sealed partial class ConnectionType : global::Java.Lang.Enum
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/field[@name='LAN']"
        [Register("LAN")]
        public static global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType Lan
        {
            get {
                // The ID is the field name followed by its type descriptor. The read returns a
                // local reference that the wrapper takes over.
                const string __id = "LAN.Lcom/prisatix/android/agent/metrics/ConnectionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/field[@name='MOBILE']"
        [Register("MOBILE")]
        public static global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType Mobile
        {
            get {
                // Same lookup as Lan, for the MOBILE field; it is not cached on the .NET side.
                const string __id = "MOBILE.Lcom/prisatix/android/agent/metrics/ConnectionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/field[@name='OFFLINE']"
        [Register("OFFLINE")]
        public static global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType Offline
        {
            get {
                // Reads the OFFLINE constant through JNI on each access.
                const string __id = "OFFLINE.Lcom/prisatix/android/agent/metrics/ConnectionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/field[@name='OTHER']"
        [Register("OTHER")]
        public static global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType Other
        {
            get {
                // Reads the OTHER constant through JNI on each access.
                const string __id = "OTHER.Lcom/prisatix/android/agent/metrics/ConnectionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/field[@name='WIFI']"
        [Register("WIFI")]
        public static global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType Wifi
        {
            get {
                // Reads the WIFI constant through JNI on each access.
                const string __id = "WIFI.Lcom/prisatix/android/agent/metrics/ConnectionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/method[@name='getProtocolValue' and count(parameter)=0]"
        public unsafe string? ProtocolValue
        {
            [Register("getProtocolValue", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getProtocolValue.()Ljava/lang/String;";
                // Dispatches through the constant's own class, so each constant's Java
                // implementation supplies the value. A Java null comes back as a null string.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("valueOf", "(Ljava/lang/String;)Lcom/prisatix/android/agent/metrics/ConnectionType;", "")]
        public static unsafe global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType ValueOf(string? name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/prisatix/android/agent/metrics/ConnectionType;";
            // The local reference for the name is deleted in the finally block. Java matches the
            // name exactly, so "WIFI" finds a constant but "Wifi" does not, and Java's exception
            // for a name with no match comes out of this call.
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.metrics']/class[@name='ConnectionType']/method[@name='values' and count(parameter)=0]"
        [Register("values", "()[Lcom/prisatix/android/agent/metrics/ConnectionType;", "")]
        public static unsafe global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType?[]? Values()
        {
            const string __id = "values.()[Lcom/prisatix/android/agent/metrics/ConnectionType;";
            // Java's values() returns a new array on every call.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // GetArray copies the Java array into a managed array of wrappers and frees the local
            // reference.
            return (global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Prisatix.MAUI.Binding.Android.Metrics.ConnectionType));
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
        /// Internal, so outside code gets instances only from the static properties, ValueOf or
        /// Values.
        /// </summary>
        internal ConnectionType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Lookup table for the enum's fields and methods, keyed by its JNI class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/metrics/ConnectionType", typeof(ConnectionType));
    }
}

/*
 * Wraps a Java filter class so .NET code can create it and ask it whether an attribute key should
 * be kept. Java code can also call back into a .NET subclass that overrides KeepAttribute. The
 * constructor creates the Java peer only when no handle is bound yet. KeepAttribute turns the key
 * into a Java string and makes a virtual JNI call. The cached handler delegate and the static
 * callback route Java's keepAttribute calls to the managed virtual method. Every class, method and
 * field lookup in the type goes through the shared _members table, which is keyed by the Java
 * class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Events.Eventsapi
{
    [global::Android.Runtime.RegisterAttribute("com/prisatix/android/agent/events/eventsapi/CopyAttributeFilter", DoNotGenerateAcw = true)]
    public partial class CopyAttributeFilter : global::Java.Lang.Object, global::Prisatix.MAUI.Binding.Android.Events.Eventsapi.IAttributeFilter
    {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent.events.eventsapi']/class[@name='CopyAttributeFilter']/constructor[@name='CopyAttributeFilter' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe CopyAttributeFilter() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already bound to this managed object, so
            // building another would leave two Java objects for one wrapper.
            if (Handle != global::System.IntPtr.Zero)
                return;

            const string __id = "()V";
            // StartCreateInstance allocates the Java object for GetType(), so a managed subclass
            // gets its own Java type. SetHandle must take over the returned local reference before
            // FinishCreateInstance runs the no-argument Java constructor.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Created once, on the first request, and reused on every later request.
        /// </summary>
        static Delegate? cb_keepAttribute_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the RegisterAttribute on KeepAttribute; the runtime calls it to get the entry
        /// point it binds to Java's keepAttribute.
        /// </summary>
        static Delegate GetKeepAttribute_Ljava_lang_String_Handler()
        {
            if (cb_keepAttribute_Ljava_lang_String_ is null)
                cb_keepAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_KeepAttribute_Ljava_lang_String_);
            return cb_keepAttribute_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed object for the Java receiver, converts the
        /// key (a null key stays null) and dispatches through the virtual method so an override
        /// runs. Neither reference is taken over, because both belong to the Java caller.
        /// </summary>
        static bool n_KeepAttribute_Ljava_lang_String_(nint jnienv, nint native__this, nint native_key)
        {
            var __this = global::Java.Lang.Object.GetObject<CopyAttributeFilter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            return __this.KeepAttribute(key);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.events.eventsapi']/class[@name='CopyAttributeFilter']/method[@name='keepAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("keepAttribute", "(Ljava/lang/String;)Z", "GetKeepAttribute_Ljava_lang_String_Handler")]
        public virtual unsafe bool KeepAttribute(string? key)
        {
            const string __id = "keepAttribute.(Ljava/lang/String;)Z";
            // NewString creates a local reference that the finally block deletes, even when the
            // Java call throws.
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_key);
                // Virtual dispatch, so an override in a Java subclass is used.
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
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
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// reference or only borrows it.
        /// </summary>
        protected CopyAttributeFilter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Resolves and caches the JNI class, method IDs and constructor for this type, keyed by
        /// the Java class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/events/eventsapi/CopyAttributeFilter", typeof(CopyAttributeFilter));
    }
}

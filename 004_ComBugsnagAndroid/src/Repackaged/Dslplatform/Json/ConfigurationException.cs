/*
 * Wraps a Java runtime exception class from the same JSON package so .NET code can construct it
 * and pass it around as a Java.Lang.RuntimeException. Each public constructor first checks whether
 * a Java peer already exists, then converts its arguments to JNI values, creates the Java object
 * through the shared _members table and binds the new handle to this wrapper. A reason string
 * becomes a temporary Java string whose local reference is deleted once construction ends; a cause
 * is passed by handle and kept alive until the call returns.
 */
namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='ConfigurationException']"
	[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/ConfigurationException", DoNotGenerateAcw=true)]
	public class ConfigurationException : global::Java.Lang.RuntimeException {

		/// <summary>
		/// JNI class handle for the Java exception type from the peer table; new hides the member
		/// of the same name on RuntimeException.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Peer table tying this type to the Java class path; every constructor below resolves its
		/// Java constructor signature through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/ConfigurationException", typeof (ConfigurationException));

		/// <summary>
		/// Gives the base class this type's peer table so member lookups use the Java exception
		/// class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Not available in all .NET versions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java exception class handle as the threshold class for this binding.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Not available in all .NET versions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Not available in all .NET versions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception object by handle; transfer tells the base class how to
		/// treat that reference.
		/// </summary>
		protected ConfigurationException (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='ConfigurationException']/constructor[@name='ConfigurationException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ConfigurationException (string reason) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so no second one is created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Java string built from reason; this constructor owns its local reference and
			// releases it in finally after the Java constructor has run.
			var native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_reason);
				// Start, SetHandle, Finish must run in this order so the Java object is bound to
				// this wrapper before construction completes with the same arguments.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='ConfigurationException']/constructor[@name='ConfigurationException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe ConfigurationException (string reason, global::Java.Lang.Throwable cause) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the one-argument constructor when a Java peer already exists.
			if (Handle != global::System.IntPtr.Zero)
				return;

			var native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_reason);
				// A null cause is passed as a zero handle, so the Java constructor receives a null
				// Throwable.
				__args [1] = new global::Java.Interop.JniArgumentValue ((cause == null) ? global::System.IntPtr.Zero : cause.Handle);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
				// Releases the reason string's local reference and keeps cause reachable until the
				// Java constructor has returned.
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android.repackaged.dslplatform.json']/class[@name='ConfigurationException']/constructor[@name='ConfigurationException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe ConfigurationException (global::Java.Lang.Throwable cause) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Cause-only constructor: there is no string to release, so finally only keeps cause
			// alive past the call.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((cause == null) ? global::System.IntPtr.Zero : cause.Handle);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (cause);
			}
		}

	}
}

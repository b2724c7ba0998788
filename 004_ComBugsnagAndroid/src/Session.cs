/*
 * Exposes a Java session object from the Bugsnag Android library to .NET code, with each property
 * or method forwarding one call across JNI to the Java instance behind this wrapper. Getters call
 * a Java getter and turn the returned local reference into a .NET string or a managed wrapper.
 * Setters and SetUser build a stack-allocated JNI argument array, make the call, and then release
 * or keep alive what they passed. All calls go through the shared _members table, which resolves
 * each Java method from its "name.signature" key. No session data is held on the managed side, so
 * every read goes back to Java.
 */
namespace Com.Bugsnag.Android {

	/// <summary>
	/// <para>Immutable session information. Although this information is immutable, the <c>Session</c> object supports atomic changes to the (currently) handled events. This ensures consistency when unhandled and handled errors are reported concurrently.</para>
	/// </summary>
	/// <java-name>
	/// com/bugsnag/android/Session
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/Session", DoNotGenerateAcw=true)]
	public sealed class Session : global::Java.Lang.Object, global::Com.Bugsnag.Android.JsonStream.IStreamable {
		/// <summary>
		/// Shared by every instance; it binds the Java class name to this managed type, and method
		/// lookups keyed by name and JNI signature are resolved through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/Session", typeof (Session));

		/// <summary>
		/// JNI handle of the Java class, taken from the same peer-type reference that
		/// ThresholdClass returns.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table, so the base Java.Lang.Object machinery uses this
		/// class's Java type for its lookups.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Non-generic Xamarin Types should Dispose (base.Dispose) appropriately.", Justification = "Outside scope of code found in Java code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Session reference; the transfer value tells the base class how to
		/// treat ownership of the given handle, such as taking over a local reference.
		/// </summary>
		internal Session (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='getApiKey' and count(parameter)=0]"
		public unsafe string? ApiKey {
			[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "")]
			get {
				// The Java call returns a local reference; TransferLocalRef lets GetString copy
				// the text into a .NET string and release that reference, so repeated reads do not
				// pile up local references.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getApiKey.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setApiKey", "(Ljava/lang/String;)V", "")] set {
				// Reserves one argument slot on the stack, matching the single String parameter in
				// the signature, so the call makes no heap allocation for its arguments.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Creates a new Java string local reference holding a copy of value, which Java
				// then receives by handle.
				var __v0 = global::Android.Runtime.JNIEnv.NewString (value);
				__args [0] = new global::Java.Interop.JniArgumentValue (__v0);
				try {
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setApiKey.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Runs even if the Java setter throws, so the local string reference is always
					// released; without it, each assignment would leave a reference in the
					// thread's local reference table until control returns to Java.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='getApp' and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.App? App {
			[global::Android.Runtime.Register ("getApp", "()Lcom/bugsnag/android/App;", "")]
			get {
				// GetObject wraps the returned handle in a managed App and takes ownership of the
				// local reference; this property has no setter here.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.App> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getApp.()Lcom/bugsnag/android/App;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='getDevice' and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.Device? Device {
			[global::Android.Runtime.Register ("getDevice", "()Lcom/bugsnag/android/Device;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Device> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getDevice.()Lcom/bugsnag/android/Device;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='getId' and count(parameter)=0]"
		public unsafe string? Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "")]
			get {
				// Follows the same pattern as ApiKey: the id string is copied out of Java on each
				// read rather than cached on the managed side.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getId.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setId", "(Ljava/lang/String;)V", "")] set {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				var __v0 = global::Android.Runtime.JNIEnv.NewString (value);
				__args [0] = new global::Java.Interop.JniArgumentValue (__v0);
				try {
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setId.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='getStartedAt' and count(parameter)=0]"
		public unsafe global::Java.Util.Date? StartedAt {
			[global::Android.Runtime.Register ("getStartedAt", "()Ljava/util/Date;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getStartedAt.()Ljava/util/Date;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setStartedAt", "(Ljava/util/Date;)V", "")] set {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A Date is already a Java object, so its existing handle is passed directly
				// instead of creating a new reference; a null value becomes IntPtr.Zero, which
				// Java sees as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setStartedAt.(Ljava/util/Date;)V", this, __args);
				} finally {
					// Only the raw handle went to Java, so this keeps the managed Date reachable
					// until the call returns; otherwise it could be collected and its handle
					// released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='getUser' and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.User? User {
			[global::Android.Runtime.Register ("getUser", "()Lcom/bugsnag/android/User;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.User> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getUser.()Lcom/bugsnag/android/User;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='setUser' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetUser (string? id, string? email, string? name)
		{
			// Lookup key made of the name plus the JNI signature; the three String arguments must
			// stay in the order id, email, name to match the Java method.
			const string __id = "setUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			var __v0 = global::Android.Runtime.JNIEnv.NewString (id);
			__args [0] = new global::Java.Interop.JniArgumentValue (__v0);
			var __v1 = global::Android.Runtime.JNIEnv.NewString (email);
			__args [1] = new global::Java.Interop.JniArgumentValue (__v1);
			var __v2 = global::Android.Runtime.JNIEnv.NewString (name);
			__args [2] = new global::Java.Interop.JniArgumentValue (__v2);
			try {
				// Passes all three strings in one call, so Java receives id, email and name
				// together rather than through three separate setter calls.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// All three local string references are deleted after the call, whether it
				// succeeded or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Session']/method[@name='toStream' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.JsonStream']]"
		[global::Android.Runtime.Register ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "")]
		public unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream? writer)
		{
			const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The writer is passed by its existing handle, or as Java null when writer is null;
			// the Java toStream method is what writes this session into it.
			__args [0] = new global::Java.Interop.JniArgumentValue ((writer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the writer wrapper alive until Java has finished using its handle.
				global::System.GC.KeepAlive (writer);
			}
		}

	}
}

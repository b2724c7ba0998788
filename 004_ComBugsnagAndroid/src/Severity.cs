namespace Com.Bugsnag.Android {

	/// <summary>
	/// <para>Represents how severe an event or error are. This defines how errors are grouped on the Bugsnag dashboard &amp; will alter the number of errors which count towards your pricing plan. The severity of an error is reported in the severity field of the error payload and is represented by the colors red, orange and blue:</para><para><list type="bullet"><item><term>red - <c>Severity.ERROR</c> - errors are events which were handled abnormally. An error will be reported when the system is in an unstable state, log.e, crashes and placed in the 'Stability' category of the Bugsnag dashboard.</term></item><item><term>orange - <c>Severity.WARNING</c> - warnings are handled in an ok fashion. Notifications will be reported when systems recover from a warning state or recover from being in danger, log.warn, strict mode &amp; placed in the 'Users' category of the Bugsnag dashboard.</term></item><item><term>blue - <c>Severity.INFO</c> - info are handled in an ok fashion. Notifications will be reported at defined points through code to track the flow of users through code.</term></item></list></para>
	/// </summary>
	/// <java-name>
	/// com/bugsnag/android/Severity
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/Severity", DoNotGenerateAcw=true)]
	public sealed class Severity : global::Java.Lang.Enum, global::Com.Bugsnag.Android.JsonStream.IStreamable {

		/// <java-name>
		/// ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("ERROR")]
		public static global::Com.Bugsnag.Android.Severity? Error {
			get {
				// Each read fetches the Java enum constant again; GetObject returns the wrapper
				// for the same Java instance, so comparisons should use Equals rather than
				// reference identity across reads.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/bugsnag/android/Severity;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INFO
		/// </java-name>
		[global::Android.Runtime.Register ("INFO")]
		public static global::Com.Bugsnag.Android.Severity? Info {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (_members.StaticFields.GetObjectValue ("INFO.Lcom/bugsnag/android/Severity;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// WARNING
		/// </java-name>
		[global::Android.Runtime.Register ("WARNING")]
		public static global::Com.Bugsnag.Android.Severity? Warning {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (_members.StaticFields.GetObjectValue ("WARNING.Lcom/bugsnag/android/Severity;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Declared after the static properties that use it; this still works because the
		/// properties read it only when called, after static initialisation.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/Severity", typeof (Severity));

		/// <summary>
		/// Exposes the Java enum class handle for other bindings.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Non-generic Xamarin Types should Dispose (base.Dispose) appropriately.", Justification = "Outside scope of code found in Java code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Used by the runtime to decide which Java class receives non-virtual calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime when wrapping one of the Java enum constants; user code never
		/// creates severities directly.
		/// </summary>
		internal Severity (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Severity']/method[@name='toStream' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.JsonStream']]"
		[global::Android.Runtime.Register ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "")]
		public unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream? writer)
		{
			const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Writes this severity's value to the stream; a null writer is passed as a zero
			// handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((writer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Prevents the writer from being collected while Java uses its handle.
				global::System.GC.KeepAlive (writer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Severity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/Severity;", "")]
		public static unsafe global::Com.Bugsnag.Android.Severity? ValueOf (string? value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/Severity;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Java's valueOf matches the exact constant name, so for example "ERROR" resolves
			// while "error" throws on the Java side; a null name creates a null Java string.
			var __v0 = global::Android.Runtime.JNIEnv.NewString (value);
			__args [0] = new global::Java.Interop.JniArgumentValue (__v0);
			try {
				// Static call: no instance is passed, only the name argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether valueOf succeeds or throws, so the name string's local ref is
				// always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Severity']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/bugsnag/android/Severity;", "")]
		public static unsafe global::Com.Bugsnag.Android.Severity [] Values ()
		{
			const string __id = "values.()[Lcom/bugsnag/android/Severity;";
			// Java returns a fresh array on each call, so changing the result does not affect
			// later calls.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java array into a managed array of wrappers and releases the Java array's
			// local reference.
			return (global::Com.Bugsnag.Android.Severity []) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Bugsnag.Android.Severity));
		}

	}
}

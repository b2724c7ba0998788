/*
 * Wraps a Java com/bugsnag/android/Error object so managed code can read and set its error class,
 * message and type, read its stack trace, add frames, and write it to a JsonStream. Each managed
 * member forwards to the Java method named in its __id key through the shared _members table. It
 * turns strings and objects into JNI handles on the way and releases any temporary local
 * references afterwards. The static n_ methods handle the opposite direction: the handler named in
 * each Register attribute builds and caches a delegate over an n_ method. That method finds the
 * managed peer and calls its virtual member, so a managed override also answers Java callers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']"
	[global::Android.Runtime.RegisterAttribute("com/bugsnag/android/Error", DoNotGenerateAcw=true)]
	public class Error : global::Java.Lang.Object, global::Com.Bugsnag.Android.JsonStream.IStreamable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']/method[@name='getErrorClass' and count(parameter)=0]"
		public virtual unsafe string? ErrorClass
		{
			[global::Android.Runtime.Register("getErrorClass", "()Ljava/lang/String;", "GetGetErrorClassHandler")]
			get {
				// The key joins the Java method name and its JNI signature; _members resolves the
				// Java method from it, so both parts must match the Java class exactly or the
				// lookup fails at run time.
				const string __id = "getErrorClass.()Ljava/lang/String;";
				// No arguments, so null is passed. For a plain Error the Java call dispatches
				// virtually; for a managed subclass Java.Interop calls the Java base method
				// non-virtually, so an override that calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetString, which releases
				// it after copying the text into a .NET string; a Java null comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setErrorClass", "(Ljava/lang/String;)V", "GetSetErrorClass_Ljava_lang_String_Handler")]
			set {
				const string __id = "setErrorClass.(Ljava/lang/String;)V";
				// Creates a Java string as a local reference; a null value yields IntPtr.Zero,
				// which Java receives as null.
				var native_errorClass = JNIEnv.NewString (value);
				try {
					// The argument block lives on the stack, which is why the property is unsafe;
					// its length must equal the parameter count in the signature.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_errorClass);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even when the Java setter throws, so the temporary string reference is
					// released every time and repeated calls cannot fill the JNI local reference
					// table.
					JNIEnv.DeleteLocalRef (native_errorClass);
				}
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getErrorClass, built on first request and then
		/// shared by every instance.
		/// </summary>
		static Delegate? cb_getErrorClass;
#pragma warning disable 0169
		static Delegate GetGetErrorClassHandler ()
		{
			if (cb_getErrorClass == null)
				cb_getErrorClass = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorClass);
			return cb_getErrorClass;
		}

		static IntPtr n_GetErrorClass (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is owned by the Java caller, so DoNotTransfer leaves it alone;
			// GetObject returns the managed peer bound to that Java object.
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property so a managed override answers, then returns a
			// fresh local reference that the Java caller takes over.
			return JNIEnv.NewString (__this.ErrorClass);
		}
#pragma warning restore 0169

		static Delegate? cb_setErrorClass_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetErrorClass_Ljava_lang_String_Handler ()
		{
			if (cb_setErrorClass_Ljava_lang_String_ == null)
				cb_setErrorClass_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorClass_Ljava_lang_String_);
			return cb_setErrorClass_Ljava_lang_String_;
		}

		static void n_SetErrorClass_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorClass)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java keeps ownership of the argument; only its text is copied.
			var value = JNIEnv.GetString (native_errorClass, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so a managed override receives the value.
			__this.ErrorClass = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']/method[@name='getErrorMessage' and count(parameter)=0]"
		public virtual unsafe string? ErrorMessage
		{
			[global::Android.Runtime.Register("getErrorMessage", "()Ljava/lang/String;", "GetGetErrorMessageHandler")]
			get {
				const string __id = "getErrorMessage.()Ljava/lang/String;";
				// Same pattern as ErrorClass: a virtual Java call whose string result is copied
				// out and whose local reference is released.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setErrorMessage", "(Ljava/lang/String;)V", "GetSetErrorMessage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setErrorMessage.(Ljava/lang/String;)V";
				// The message string reference is freed in the finally block below; Java null is
				// sent when value is null.
				var native_errorMessage = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_errorMessage);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_errorMessage);
				}
			}
		}

		static Delegate? cb_getErrorMessage;
#pragma warning disable 0169
		static Delegate GetGetErrorMessageHandler ()
		{
			if (cb_getErrorMessage == null)
				cb_getErrorMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorMessage);
			return cb_getErrorMessage;
		}

		static IntPtr n_GetErrorMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As in n_GetErrorClass, the new local reference belongs to the Java caller after
			// return.
			return JNIEnv.NewString (__this.ErrorMessage);
		}
#pragma warning restore 0169

		static Delegate? cb_setErrorMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetErrorMessage_Ljava_lang_String_Handler ()
		{
			if (cb_setErrorMessage_Ljava_lang_String_ == null)
				cb_setErrorMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorMessage_Ljava_lang_String_);
			return cb_setErrorMessage_Ljava_lang_String_;
		}

		static void n_SetErrorMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorMessage)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			// Routes a Java-side setErrorMessage call into the managed property, reaching any
			// override.
			__this.ErrorMessage = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']/method[@name='getStacktrace' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Stackframe>? Stacktrace
		{
			[global::Android.Runtime.Register("getStacktrace", "()Ljava/util/List;", "GetGetStacktraceHandler")]
			get {
				// Only a getter is bound here, so managed code adds frames with AddStackframe
				// instead of assigning a list.
				const string __id = "getStacktrace.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned java.util.List as an IList of Stackframe
				// wrappers and takes over its local reference.
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Stackframe>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStacktrace;
#pragma warning disable 0169
		static Delegate GetGetStacktraceHandler ()
		{
			if (cb_getStacktrace == null)
				cb_getStacktrace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStacktrace);
			return cb_getStacktrace;
		}

		static IntPtr n_GetStacktrace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed list back into a Java list reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Stackframe>.ToLocalJniHandle (__this.Stacktrace);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe global::Com.Bugsnag.Android.ErrorType? Type
		{
			[global::Android.Runtime.Register("getType", "()Lcom/bugsnag/android/ErrorType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/bugsnag/android/ErrorType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses the wrapper registered for the returned enum constant, or makes
				// one, and releases the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setType", "(Lcom/bugsnag/android/ErrorType;)V", "GetSetType_Lcom_bugsnag_android_ErrorType_Handler")]
			set {
				const string __id = "setType.(Lcom/bugsnag/android/ErrorType;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null value is sent as Java null; otherwise the wrapper's own handle is
					// passed, so no new reference is created and none has to be deleted.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns, so the GC cannot finalize
					// it and release the handle while Java still reads it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle yields a new local reference to the enum constant, or IntPtr.Zero
			// when Type is null.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static Delegate? cb_setType_Lcom_bugsnag_android_ErrorType_;
#pragma warning disable 0169
		static Delegate GetSetType_Lcom_bugsnag_android_ErrorType_Handler ()
		{
			if (cb_setType_Lcom_bugsnag_android_ErrorType_ == null)
				cb_setType_Lcom_bugsnag_android_ErrorType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetType_Lcom_bugsnag_android_ErrorType_);
			return cb_setType_Lcom_bugsnag_android_ErrorType_;
		}

		static void n_SetType_Lcom_bugsnag_android_ErrorType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences the nullable warning; a null Java argument still arrives as null
			// and is assigned as such.
			var value = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (native_type, JniHandleOwnership.DoNotTransfer)!;
			__this.Type = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']/method[@name='addStackframe' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register("addStackframe", "(Ljava/lang/String;Ljava/lang/String;J)Lcom/bugsnag/android/Stackframe;", "GetAddStackframe_Ljava_lang_String_Ljava_lang_String_JHandler")]
		public virtual unsafe global::Com.Bugsnag.Android.Stackframe? AddStackframe(string? method, string? file, long lineNumber)
		{
			// The Java method takes two strings and a long and returns a Stackframe; for
			// AddStackframe("run", "Main.java", 42) the block below holds the two new string
			// references and then 42 as a jlong, in signature order.
			const string __id = "addStackframe.(Ljava/lang/String;Ljava/lang/String;J)Lcom/bugsnag/android/Stackframe;";
			IntPtr native_method = JNIEnv.NewString (method);
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_method);
				__args [1] = new JniArgumentValue (native_file);
				__args [2] = new JniArgumentValue (lineNumber);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The new Stackframe comes back as a local reference that GetObject takes over; a
				// Java null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Stackframe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are released even if the call throws; the long needs no
				// cleanup.
				JNIEnv.DeleteLocalRef (native_method);
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		static Delegate? cb_addStackframe_Ljava_lang_String_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetAddStackframe_Ljava_lang_String_Ljava_lang_String_JHandler ()
		{
			if (cb_addStackframe_Ljava_lang_String_Ljava_lang_String_J == null)
				cb_addStackframe_Ljava_lang_String_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_L) n_AddStackframe_Ljava_lang_String_Ljava_lang_String_J);
			return cb_addStackframe_Ljava_lang_String_Ljava_lang_String_J;
		}

		static IntPtr n_AddStackframe_Ljava_lang_String_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_method, IntPtr native_file, long lineNumber)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var method = global::Android.Runtime.JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			var file = global::Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			// The Stackframe from the virtual managed method is handed back to Java as a new local
			// reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddStackframe (method, file, lineNumber));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Error']/method[@name='toStream' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.JsonStream']]"
		[global::Android.Runtime.Register("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "GetToStream_Lcom_bugsnag_android_JsonStream_Handler")]
		public virtual unsafe void ToStream(global::Com.Bugsnag.Android.JsonStream? stream)
		{
			const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The stream's own handle is passed without creating a reference, and null becomes
				// Java null.
				__args [0] = new JniArgumentValue ((stream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stream).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds stream alive for the whole call, as in the Type setter.
				GC.KeepAlive (stream);
			}
		}

		static Delegate? cb_toStream_Lcom_bugsnag_android_JsonStream_;
#pragma warning disable 0169
		static Delegate GetToStream_Lcom_bugsnag_android_JsonStream_Handler ()
		{
			if (cb_toStream_Lcom_bugsnag_android_JsonStream_ == null)
				cb_toStream_Lcom_bugsnag_android_JsonStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ToStream_Lcom_bugsnag_android_JsonStream_);
			return cb_toStream_Lcom_bugsnag_android_JsonStream_;
		}

		static void n_ToStream_Lcom_bugsnag_android_JsonStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Error __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java owns native_stream; GetObject only finds or creates the managed wrapper for it.
			var stream = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (native_stream, JniHandleOwnership.DoNotTransfer)!;
			__this.ToStream (stream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-class table that binds the Java class name to this managed type; every forwarding
		/// call above resolves its Java method through it, and the overrides below return it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Error", typeof (Error));
		internal static new IntPtr class_ref {
			get {
				// JNI handle of the Java class itself; new hides the base class's member of the
				// same name.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Lang.Object base this class's table, so base operations target the
			// Error Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Threshold class and type mark Error as the boundary between the Java class and
			// managed subclasses for the runtime.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java Error; transfer says whether this wrapper
		/// takes over the reference. No public constructor exists, so instances come from Java.
		/// </summary>
		protected Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Wraps the Java class com.bugsnag.android.Thread so managed code can read and change a thread's
 * id, name, stack trace, error type and state, add stack frames, and write the thread to a
 * JsonStream. Managed-to-Java calls go through the shared _members table using virtual JNI
 * dispatch. Each overridable member also has a Java-to-managed path. That path has a cached
 * delegate field, a handler getter named in the member's Register attribute, and an n_ method. The
 * n_ method wraps the incoming handles without taking ownership, calls the managed member, and
 * converts the result back to a JNI handle. This is how a managed subclass's overrides are reached
 * from Java.
 */
#nullable restore
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']"
	[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/Thread", DoNotGenerateAcw=true)]
	public partial class Thread : global::Java.Lang.Object, global::Com.Bugsnag.Android.JsonStream.IStreamable {
		/// <summary>
		/// Binds to the Java class by JNI name and caches method lookups by the name-plus-signature
		/// ids used in every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Thread", typeof (Thread));

		/// <summary>
		/// Raw JNI class handle for other binding code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table. It is hidden from debugger
		/// and editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType describe this binding's own Java class and managed type
		/// to the base class. Both are read from _members, so they stay consistent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so it is reached only when an existing Java object is wrapped or from a
		/// managed subclass. The transfer value tells the base how to treat the incoming handle.
		/// </summary>
		protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate once it is created, so every later request returns the same instance.
		/// It stays null until the handler getter first runs.
		/// </summary>
		static Delegate? cb_getErrorReportingThread;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use. JNINativeWrapper.CreateDelegate wraps
		/// n_GetErrorReportingThread, and the cast picks a delegate type matching its signature:
		/// two handles in, bool out.
		/// </summary>
		static Delegate GetGetErrorReportingThreadHandler ()
		{
			if (cb_getErrorReportingThread == null)
				cb_getErrorReportingThread = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetErrorReportingThread);
			return cb_getErrorReportingThread;
		}

		static bool n_GetErrorReportingThread (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the Java caller still owns the this reference. GetObject
			// finds or creates the managed wrapper for it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a managed override supplies the value Java receives.
			return __this.ErrorReportingThread;
		}
#pragma warning restore 0169

		public virtual unsafe bool ErrorReportingThread {
			[Register ("getErrorReportingThread", "()Z", "GetGetErrorReportingThreadHandler")]
			get {
				const string __id = "getErrorReportingThread.()Z";
				// InvokeVirtualBooleanMethod dispatches on the object's Java class, so an override
				// in a Java subclass is honoured.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the managed result into a new local Java string, which becomes the
			// value returned to Java.
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		static Delegate? cb_setId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetId_Ljava_lang_String_Handler ()
		{
			if (cb_setId_Ljava_lang_String_ == null)
				cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetId_Ljava_lang_String_);
			return cb_setId_Ljava_lang_String_;
		}

		static void n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the caller's string reference alone. The null-forgiving
			// operator lets a null Java string pass straight to the setter.
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.Id = id!;
		}
#pragma warning restore 0169

		public virtual unsafe string? Id {
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the returned Java string to a managed string, and
				// TransferLocalRef frees its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setId", "(Ljava/lang/String;)V", "GetSetId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setId.(Ljava/lang/String;)V";
				// The Java copy of value is a local reference. The finally block frees it even if
				// setId throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		static Delegate? cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Name = name!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshalled the same way as Id: managed strings go out as temporary Java strings, and
		/// returned Java strings come back converted, with local references freed after each call.
		/// </summary>
		public virtual unsafe string? Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setName.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed list into a Java list handle, which Java receives
			// as the return value.
			return JavaList<global::Com.Bugsnag.Android.Stackframe>.ToLocalJniHandle (__this.Stacktrace);
		}
#pragma warning restore 0169

		static Delegate? cb_setStacktrace_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetStacktrace_Ljava_util_List_Handler ()
		{
			if (cb_setStacktrace_Ljava_util_List_ == null)
				cb_setStacktrace_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStacktrace_Ljava_util_List_);
			return cb_setStacktrace_Ljava_util_List_;
		}

		static void n_SetStacktrace_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stacktrace)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle gives an IList of Stackframe for the incoming java.util.List without
			// taking ownership of the caller's handle.
			global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Stackframe>? stacktrace = JavaList<global::Com.Bugsnag.Android.Stackframe>.FromJniHandle (native_stacktrace, JniHandleOwnership.DoNotTransfer)!;
			__this.Stacktrace = stacktrace!;
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Stackframe>? Stacktrace {
			[Register ("getStacktrace", "()Ljava/util/List;", "GetGetStacktraceHandler")]
			get {
				const string __id = "getStacktrace.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle gives an IList of Stackframe for the list getStacktrace returned,
				// taking over its local reference.
				return JavaList<global::Com.Bugsnag.Android.Stackframe>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStacktrace", "(Ljava/util/List;)V", "GetSetStacktrace_Ljava_util_List_Handler")]
			set {
				const string __id = "setStacktrace.(Ljava/util/List;)V";
				// The value is converted to a Java list handle. The finally block deletes that
				// local reference and keeps value reachable until setStacktrace has returned.
				IntPtr native_value = JavaList<global::Com.Bugsnag.Android.Stackframe>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the ErrorType's Java object for
			// the Java caller.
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var type = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (native_type, JniHandleOwnership.DoNotTransfer)!;
			__this.Type = type!;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Bugsnag.Android.ErrorType? Type {
			[Register ("getType", "()Lcom/bugsnag/android/ErrorType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/bugsnag/android/ErrorType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setType", "(Lcom/bugsnag/android/ErrorType;)V", "GetSetType_Lcom_bugsnag_android_ErrorType_Handler")]
			set {
				const string __id = "setType.(Lcom/bugsnag/android/ErrorType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null ErrorType is sent as a null Java reference. KeepAlive in the finally
					// block keeps the wrapper alive while Java uses its handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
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

		/// <summary>
		/// Converts both Java strings without taking ownership and passes lineNumber through
		/// unchanged as a 64-bit long. The returned Stackframe goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_AddStackframe_Ljava_lang_String_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_method, IntPtr native_file, long lineNumber)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			string? file = JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddStackframe (method, file, lineNumber));
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java thread to build a stack frame from a method name, a file name and a line
		/// number, and wraps the Stackframe Java returns. For example, AddStackframe("run",
		/// "Main.java", 42) sends two new Java strings and the long 42.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("addStackframe", "(Ljava/lang/String;Ljava/lang/String;J)Lcom/bugsnag/android/Stackframe;", "GetAddStackframe_Ljava_lang_String_Ljava_lang_String_JHandler")]
		public virtual unsafe global::Com.Bugsnag.Android.Stackframe? AddStackframe (string? method, string? file, long lineNumber)
		{
			// Both Java strings are local references, and the finally block below releases each of
			// them however the call ends.
			IntPtr native_method = JNIEnv.NewString (method);
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				// The three argument slots follow the order of the JNI signature: method, file,
				// then line number.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_method);
				__args [1] = new JniArgumentValue (native_file);
				__args [2] = new JniArgumentValue (lineNumber);
				// The method id is written inline here rather than as a constant. It must still
				// match the signature in the Register attribute above.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addStackframe.(Ljava/lang/String;Ljava/lang/String;J)Lcom/bugsnag/android/Stackframe;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Stackframe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		static Delegate? cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetState ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposed as GetState and SetState methods because a C# property named State would clash
		/// with the nested State type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getState", "()Lcom/bugsnag/android/Thread$State;", "GetGetStateHandler")]
		public virtual unsafe global::Com.Bugsnag.Android.Thread.State? GetState ()
		{
			const string __id = "getState.()Lcom/bugsnag/android/Thread$State;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Returns the wrapper for whichever State constant Java reports, taking over the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setState_Lcom_bugsnag_android_Thread_State_;
#pragma warning disable 0169
		static Delegate GetSetState_Lcom_bugsnag_android_Thread_State_Handler ()
		{
			if (cb_setState_Lcom_bugsnag_android_Thread_State_ == null)
				cb_setState_Lcom_bugsnag_android_Thread_State_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetState_Lcom_bugsnag_android_Thread_State_);
			return cb_setState_Lcom_bugsnag_android_Thread_State_;
		}

		static void n_SetState_Lcom_bugsnag_android_Thread_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threadState)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming State is wrapped without taking ownership and passed to the virtual
			// SetState, so a managed override receives it.
			var threadState = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (native_threadState, JniHandleOwnership.DoNotTransfer)!;
			__this.SetState (threadState);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("setState", "(Lcom/bugsnag/android/Thread$State;)V", "GetSetState_Lcom_bugsnag_android_Thread_State_Handler")]
		public virtual unsafe void SetState (global::Com.Bugsnag.Android.Thread.State? threadState)
		{
			const string __id = "setState.(Lcom/bugsnag/android/Thread$State;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null state is sent as a null Java reference. KeepAlive below holds the wrapper
				// until setState returns.
				__args [0] = new JniArgumentValue ((threadState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (threadState);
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var stream = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (native_stream, JniHandleOwnership.DoNotTransfer)!;
			// Java calls arrive here when it asks this object to write itself, so a managed
			// override of ToStream can produce the thread's output to the given stream.
			__this.ToStream (stream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Fulfils JsonStream.IStreamable by calling the Java toStream with the given stream. A
		/// null stream is sent as a null reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "GetToStream_Lcom_bugsnag_android_JsonStream_Handler")]
		public virtual unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream? stream)
		{
			const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((stream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stream).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps stream reachable until the Java call has finished with its handle.
				GC.KeepAlive (stream);
			}
		}
	}
}

/*
 * Binds a Java logging interface with debug, error, info and warning calls, each taking a message
 * and optionally a Throwable. The nested DefaultImpls class exposes static methods of the Java
 * helper class, which take the logger as an explicit first argument. Every static method marshals
 * its arguments the same way: a JNI handle for the logger (zero when null), a new Java string for
 * the message, and a handle or zero for the throwable. It then invokes the Java static method
 * through the shared _members binding. Afterwards it deletes the string reference and keeps the
 * managed wrappers alive until the call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/Logger
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/Logger", "", "Com.Bugsnag.Android.ILoggerInvoker")]
	public interface ILogger : IJavaObject {
		/// <java-name>
		/// d
		/// </java-name>
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;)V", "GetD_Ljava_lang_String_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void D (string msg);

		/// <java-name>
		/// d
		/// </java-name>
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void D (string msg, global::Java.Lang.Throwable throwable);

		/// <java-name>
		/// e
		/// </java-name>
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;)V", "GetE_Ljava_lang_String_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void E (string msg);

		/// <java-name>
		/// e
		/// </java-name>
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void E (string msg, global::Java.Lang.Throwable throwable);

		/// <java-name>
		/// i
		/// </java-name>
		[global::Android.Runtime.Register ("i", "(Ljava/lang/String;)V", "GetI_Ljava_lang_String_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void I (string msg);

		/// <java-name>
		/// i
		/// </java-name>
		[global::Android.Runtime.Register ("i", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetI_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void I (string msg, global::Java.Lang.Throwable throwable);

		/// <java-name>
		/// w
		/// </java-name>
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;)V", "GetW_Ljava_lang_String_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void W (string msg);

		/// <java-name>
		/// w
		/// </java-name>
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Bugsnag.Android.ILoggerInvoker, Bugsnag.Android")]
		void W (string msg, global::Java.Lang.Throwable throwable);

		/// <java-name>
		/// com/bugsnag/android/Logger$DefaultImpls
		/// </java-name>
		[global::Android.Runtime.Register ("com/bugsnag/android/Logger$DefaultImpls", DoNotGenerateAcw=true)]
		public sealed class DefaultImpls : global::Java.Lang.Object {

			/// <summary>
			/// Shared JNI binding for the nested Java class, whose name uses the dollar separator
			/// for inner classes; all static calls below resolve their method ids through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Logger$DefaultImpls", typeof (DefaultImpls));

			/// <summary>
			/// Raw JNI class handle, read from the same binding.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the shared binding so base-class machinery resolves members against this
			/// Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both come from _members, tying this wrapper to the
			/// Java class and to the DefaultImpls managed type.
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
			/// Wraps an existing Java reference. The constructor is internal, so outside code does
			/// not build instances; the useful members are all static.
			/// </summary>
			internal DefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
#pragma warning disable CA1707, CS1591
			/// <java-name>
			/// d
			/// </java-name>
			[global::Android.Runtime.Register ("d", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V", "")]
			public static unsafe void D (global::Com.Bugsnag.Android.ILogger this_, string msg)
			{
				// Method id key: name, a dot, then the JNI descriptor, here taking a Logger and a
				// String and returning void.
				const string __id = "d.(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V";
				var __args = stackalloc JniArgumentValue [2];
				// A null logger is passed to Java as a zero handle rather than throwing in managed
				// code; the cast to Java.Lang.Object assumes any non-null ILogger is such a
				// wrapper.
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				// The new Java string is a local reference owned by this call and must be deleted
				// once the call is done.
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				try {
				// Static void call through the binding; any Java exception surfaces here, and the
				// finally block still runs.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				// Deletes the string's local reference so repeated logging does not accumulate
				// references in the current JNI frame.
				JNIEnv.DeleteLocalRef (__a1_msg);
				// Only the raw handle was passed to Java, so this keeps the managed logger wrapper
				// reachable until the call has finished.
				GC.KeepAlive (this_);
				}
			}

			/// <java-name>
			/// d
			/// </java-name>
			[global::Android.Runtime.Register ("d", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public static unsafe void D (global::Com.Bugsnag.Android.ILogger this_, string msg, global::Java.Lang.Throwable throwable)
			{
				// Same pattern as the one-message overload, with a third Throwable slot in the
				// descriptor and argument buffer.
				const string __id = "d.(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V";
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				// A null throwable is sent as a zero handle, so Java receives null.
				__args [2] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				// Keeps the throwable wrapper reachable too, since only its raw handle went into
				// the argument buffer.
				GC.KeepAlive (throwable);
				}
			}

			/// <java-name>
			/// e
			/// </java-name>
			[global::Android.Runtime.Register ("e", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V", "")]
			public static unsafe void E (global::Com.Bugsnag.Android.ILogger this_, string msg)
			{
				// Error-level counterpart of D with the same marshalling: logger handle, new
				// message string, void result.
				const string __id = "e.(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V";
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				}
			}

			/// <java-name>
			/// e
			/// </java-name>
			[global::Android.Runtime.Register ("e", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public static unsafe void E (global::Com.Bugsnag.Android.ILogger this_, string msg, global::Java.Lang.Throwable throwable)
			{
				// Error overload with a Throwable; its cleanup deletes the string and keeps both
				// wrappers alive.
				const string __id = "e.(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V";
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				__args [2] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				GC.KeepAlive (throwable);
				}
			}

			/// <java-name>
			/// i
			/// </java-name>
			[global::Android.Runtime.Register ("i", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V", "")]
			public static unsafe void I (global::Com.Bugsnag.Android.ILogger this_, string msg)
			{
				// Info-level call; the descriptor differs from the others only in the method name.
				const string __id = "i.(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V";
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				}
			}

			/// <java-name>
			/// i
			/// </java-name>
			[global::Android.Runtime.Register ("i", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public static unsafe void I (global::Com.Bugsnag.Android.ILogger this_, string msg, global::Java.Lang.Throwable throwable)
			{
				// Info overload with a Throwable, using a three-slot stack buffer in logger,
				// message, throwable order to match the descriptor.
				const string __id = "i.(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V";
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				__args [2] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				GC.KeepAlive (throwable);
				}
			}

			/// <java-name>
			/// w
			/// </java-name>
			[global::Android.Runtime.Register ("w", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V", "")]
			public static unsafe void W (global::Com.Bugsnag.Android.ILogger this_, string msg)
			{
				// Warning-level call with the same two-argument layout as D.
				const string __id = "w.(Lcom/bugsnag/android/Logger;Ljava/lang/String;)V";
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				}
			}

			/// <java-name>
			/// w
			/// </java-name>
			[global::Android.Runtime.Register ("w", "(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public static unsafe void W (global::Com.Bugsnag.Android.ILogger this_, string msg, global::Java.Lang.Throwable throwable)
			{
				// Warning overload with a Throwable; argument order must match the descriptor, or
				// JNI would pass handles of the wrong types.
				const string __id = "w.(Lcom/bugsnag/android/Logger;Ljava/lang/String;Ljava/lang/Throwable;)V";
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((this_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_).Handle);
				var __a1_msg = JNIEnv.NewString (msg);
				__args [1] = new JniArgumentValue (__a1_msg);
				__args [2] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				try {
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				JNIEnv.DeleteLocalRef (__a1_msg);
				GC.KeepAlive (this_);
				// Last keep-alive for the throwable, after the string reference has been released.
				GC.KeepAlive (throwable);
				}
			}

#pragma warning restore CA1707, CS1591
		}
	}
}

/*
 * Wraps a Java crash reporter object so managed code can build one, read and write its
 * communicationManager field, query the static hasCrashed flag and call its three crash methods
 * through JNI. Calls from managed code go out through _members, which finds Java members by name
 * plus JNI signature and invokes them on the Java object behind Handle. Calls from Java come back
 * in through the static n_ methods: the Get…Handler method named in each Register attribute hands
 * the runtime a delegate for them, and they rewrap the JNI arguments before calling the matching
 * virtual managed method. Managed overrides therefore run whether the call starts in Java or in
 * managed code.
 */
using Android.Runtime;
using Prisatix.MAUI.Binding.Android.Crash;
using Prisatix.MAUI.Binding.Android.Data;
using Java.Interop;
using System;

namespace Prisatix.MAUI.Binding.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']"
	[global::Android.Runtime.Register("com/prisatix/android/agent/CrashReporter", DoNotGenerateAcw=true)]
	public class CrashReporter : global::Java.Lang.Object, global::Android.Runtime.IJavaObject, global::Prisatix.MAUI.Binding.Android.Crash.ICrashListener {
		/// <summary>
		/// Shared by every instance: it holds the Java class reference and caches member lookups,
		/// keyed by the strings such as "hasCrashed.()Z" used below, so each lookup happens once
		/// per process.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/CrashReporter", typeof (CrashReporter));

		/// <summary>
		/// Raw JNI handle of the Java class, for code in this assembly that needs the class itself
		/// rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference or only borrows it.
		/// </summary>
		protected CrashReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created on first request and then reused, so the JNI registration for notifyCustomCrash
		/// always gets the same delegate.
		/// </summary>
		static Delegate? cb_notifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of NotifyCustomCrash; the runtime calls it when a
		/// managed subclass overrides that method, so the Java method is routed to
		/// n_NotifyCustomCrash….
		/// </summary>
		static Delegate GetNotifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_notifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_notifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_NotifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_notifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java: it resolves the managed wrapper for native__this, turns the four
		/// jstring handles into .NET strings and calls the virtual method, so a managed override
		/// receives the call.
		/// </summary>
		static void n_NotifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_platformType, IntPtr native_crashName, IntPtr native_reason, IntPtr native_stacktrace)
		{
			// DoNotTransfer because the handles belong to the calling Java frame; taking ownership
			// here would free references that Java still uses.
			var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.CrashReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? platformType = global::Android.Runtime.JNIEnv.GetString (native_platformType, JniHandleOwnership.DoNotTransfer);
			string? crashName = global::Android.Runtime.JNIEnv.GetString (native_crashName, JniHandleOwnership.DoNotTransfer);
			string? reason = global::Android.Runtime.JNIEnv.GetString (native_reason, JniHandleOwnership.DoNotTransfer);
			string? stacktrace = global::Android.Runtime.JNIEnv.GetString (native_stacktrace, JniHandleOwnership.DoNotTransfer);
			__this.NotifyCustomCrash (platformType, crashName, reason, stacktrace);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy cache as above, for notifyJavaCrash.
		/// </summary>
		static Delegate? cb_notifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetNotifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
		{
			if (cb_notifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
				cb_notifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_NotifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_);
			return cb_notifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the Thread and Throwable handles as managed peers without taking ownership, then
		/// dispatches to the virtual NotifyJavaCrash.
		/// </summary>
		static void n_NotifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_thread, IntPtr native_t)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.CrashReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			var t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer);
			__this.NotifyJavaCrash (thread, t);
		}
#pragma warning restore 0169

		static Delegate? cb_reportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_I;
#pragma warning disable 0169
		static Delegate GetReportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_IHandler ()
		{
			if (cb_reportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_I == null)
				cb_reportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLI_V) n_ReportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_I);
			return cb_reportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_I;
		}

		/// <summary>
		/// Entry point for reportCrash: the three object handles are wrapped as managed peers and
		/// serverId is passed straight through.
		/// </summary>
		static void n_ReportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_I (IntPtr jnienv, IntPtr native__this, IntPtr native_thread, IntPtr native_throwable, IntPtr native_session, int serverId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.CrashReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			var throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			var session = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Data.Session> (native_session, JniHandleOwnership.DoNotTransfer);
			// A null Java reference arrives as a null managed object; the ! operators only silence
			// nullability warnings and perform no check.
			__this.ReportCrash (thread!, throwable!, session!, serverId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']/constructor[@name='CrashReporter' and count(parameter)=1 and parameter[1][@type='com.prisatix.android.agent.CommunicationManager']]"
		[Register (".ctor", "(Lcom/prisatix/android/agent/CommunicationManager;)V", "")]
		public unsafe CrashReporter (global::Prisatix.MAUI.Binding.Android.CommunicationManager? communicationManager)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and is bound to this
			// wrapper, so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack for the single constructor parameter; a null
				// manager is passed as a null Java reference (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((communicationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) communicationManager).Handle);
				// Passing GetType() allocates the Java class that matches the runtime type, so a
				// managed subclass gets its own Java counterpart and not a plain CrashReporter.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/prisatix/android/agent/CommunicationManager;)V", GetType (), __args);
				// The handle must be bound before FinishCreateInstance runs the Java constructor,
				// so any callback into managed code during construction finds this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/prisatix/android/agent/CommunicationManager;)V", this, __args);
			} finally {
				// Keeps the manager's wrapper alive until the JNI call has returned, so its handle
				// cannot be collected while Java is still using it.
				global::System.GC.KeepAlive (communicationManager);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']/field[@name='communicationManager']"
		[Register ("communicationManager")]
		protected global::Prisatix.MAUI.Binding.Android.CommunicationManager CommunicationManager {
			get {
				// The field key is the Java field name plus its JNI type signature, and _members
				// uses it to look the field up.
				const string __id = "communicationManager.Lcom/prisatix/android/agent/CommunicationManager;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
				// which then owns it and releases it.
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.CommunicationManager> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "communicationManager.Lcom/prisatix/android/agent/CommunicationManager;";
				// Creates a local reference that is used only for the SetValue call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The Java field holds its own reference after SetValue, so the temporary
					// local one is always deleted, even if SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']/method[@name='hasCrashed' and count(parameter)=0]"
		protected static unsafe bool HasCrashed {
			[Register ("hasCrashed", "()Z", "")]
			get {
				// Static call on the Java class with no arguments, so null is passed in place of
				// an argument array.
				return _members.StaticMethods.InvokeBooleanMethod ("hasCrashed.()Z", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']/method[@name='notifyCustomCrash' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("notifyCustomCrash", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetNotifyCustomCrash_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void NotifyCustomCrash (string? platformType, string? crashName, string? reason, string? stacktrace)
		{
			// Each NewString creates a local Java string reference; all four exist before the try
			// block so the finally can free them.
			var native_platformType = JNIEnv.NewString (platformType);
			var native_crashName = JNIEnv.NewString (crashName);
			var native_reason = JNIEnv.NewString (reason);
			var native_stacktrace = JNIEnv.NewString (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_platformType);
				__args [1] = new JniArgumentValue (native_crashName);
				__args [2] = new JniArgumentValue (native_reason);
				__args [3] = new JniArgumentValue (native_stacktrace);
				// Virtual dispatch means a Java subclass override of notifyCustomCrash runs as
				// well.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notifyCustomCrash.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the four string references even when the Java call throws, so repeated
				// calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_platformType);
				JNIEnv.DeleteLocalRef (native_crashName);
				JNIEnv.DeleteLocalRef (native_reason);
				JNIEnv.DeleteLocalRef (native_stacktrace);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']/method[@name='notifyJavaCrash' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("notifyJavaCrash", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetNotifyJavaCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void NotifyJavaCrash (global::Java.Lang.Thread? thread, global::Java.Lang.Throwable? t)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Thread or Throwable is sent as a null Java reference, not as an error.
				__args [0] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				__args [1] = new JniArgumentValue ((t == null) ? IntPtr.Zero : t.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notifyJavaCrash.(Ljava/lang/Thread;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				// Keeps both wrappers and their handles valid until InvokeVirtualVoidMethod
				// returns.
				global::System.GC.KeepAlive (thread);
				global::System.GC.KeepAlive (t);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashReporter']/method[@name='reportCrash' and count(parameter)=4 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='com.prisatix.android.agent.data.Session'] and parameter[4][@type='int']]"
		[Register ("reportCrash", "(Ljava/lang/Thread;Ljava/lang/Throwable;Lcom/prisatix/android/agent/data/Session;I)V", "GetReportCrash_Ljava_lang_Thread_Ljava_lang_Throwable_Lcom_prisatix_android_agent_data_Session_IHandler")]
		protected virtual unsafe void ReportCrash (global::Java.Lang.Thread thread, global::Java.Lang.Throwable throwable, global::Prisatix.MAUI.Binding.Android.Data.Session session, int serverId)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				__args [2] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				// The int is placed in the argument slot directly; it needs no handle and no
				// cleanup.
				__args [3] = new JniArgumentValue (serverId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reportCrash.(Ljava/lang/Thread;Ljava/lang/Throwable;Lcom/prisatix/android/agent/data/Session;I)V", this, __args);
			} finally {
				// Only the three object arguments need to stay alive; serverId is a plain value.
				global::System.GC.KeepAlive (thread);
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (session);
			}
		}

	}
}

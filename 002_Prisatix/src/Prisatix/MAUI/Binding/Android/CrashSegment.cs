/*
 * Wraps a Java crash segment object, a subtype of ErrorSegment, so managed code can create one
 * from crash details and a session and can switch its send-immediately flag. The constructor turns
 * each string into a local Java string, passes the session handle, serverId and the final flag by
 * value, and frees those temporary references afterwards. SetSendImmediately reaches Java through
 * _members, and n_SetSendImmediately_Z routes Java calls back to any managed override.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Prisatix.MAUI.Binding.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashSegment']"
	[global::Android.Runtime.Register("com/prisatix/android/agent/CrashSegment", DoNotGenerateAcw=true)]
	public class CrashSegment : global::Prisatix.MAUI.Binding.Android.ErrorSegment {
		/// <summary>
		/// Declared separately from ErrorSegment's members so that CrashSegment's members are
		/// looked up on its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/CrashSegment", typeof (CrashSegment));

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
		/// Used when the runtime wraps an existing Java CrashSegment, passing the ownership choice
		/// on to the base wrapper.
		/// </summary>
		protected CrashSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_setSendImmediately_Z;
#pragma warning disable 0169
		static Delegate GetSetSendImmediately_ZHandler ()
		{
			// Filled on first request and then reused for every registration of
			// setSendImmediately.
			if (cb_setSendImmediately_Z == null)
				cb_setSendImmediately_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSendImmediately_Z);
			return cb_setSendImmediately_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a bool and is passed straight to the virtual method, so a
		/// managed override sees the call.
		/// </summary>
		static void n_SetSendImmediately_Z (IntPtr jnienv, IntPtr native__this, bool sendImmediately)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.CrashSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSendImmediately (sendImmediately);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashSegment']/constructor[@name='CrashSegment' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.prisatix.android.agent.data.Session'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/prisatix/android/agent/data/Session;ILjava/lang/String;Z)V", "")]
		public unsafe CrashSegment (string? exceptionName, string? reason, string? stacktrace, global::Prisatix.MAUI.Binding.Android.Data.Session? session, int serverId, string? platformType, bool forwardToGrail)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the wrapper is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Four local string references; a null managed string is passed on to NewString as it
			// stands.
			var native_exceptionName = JNIEnv.NewString (exceptionName);
			var native_reason = JNIEnv.NewString (reason);
			var native_stacktrace = JNIEnv.NewString (stacktrace);
			var native_platformType = JNIEnv.NewString (platformType);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_exceptionName);
				__args [1] = new JniArgumentValue (native_reason);
				__args [2] = new JniArgumentValue (native_stacktrace);
				// A null session becomes a null Java reference in slot 3.
				__args [3] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				__args [4] = new JniArgumentValue (serverId);
				__args [5] = new JniArgumentValue (native_platformType);
				// Slots 4 and 6 hold plain values and need no later cleanup.
				__args [6] = new JniArgumentValue (forwardToGrail);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/prisatix/android/agent/data/Session;ILjava/lang/String;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/prisatix/android/agent/data/Session;ILjava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_exceptionName);
				JNIEnv.DeleteLocalRef (native_reason);
				JNIEnv.DeleteLocalRef (native_stacktrace);
				JNIEnv.DeleteLocalRef (native_platformType);
				// Frees every local string and keeps the session wrapper alive until the Java
				// constructor has finished with its handle.
				global::System.GC.KeepAlive (session);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='CrashSegment']/method[@name='setSendImmediately' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSendImmediately", "(Z)V", "GetSetSendImmediately_ZHandler")]
		public virtual unsafe void SetSendImmediately (bool sendImmediately)
		{
			// No try/finally is needed because the only argument is a primitive, so there is no
			// local reference to free and no wrapper to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (sendImmediately);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSendImmediately.(Z)V", this, __args);
		}

	}
}

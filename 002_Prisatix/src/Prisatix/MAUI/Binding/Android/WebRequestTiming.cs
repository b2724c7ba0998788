/*
 * Wraps two of the agent's Java classes so managed code can call them over JNI. Each class has one
 * static JniPeerMembers, built once and shared by all its calls. Each method calls Java by a
 * name-and-signature string, which must match the Java method exactly. The three-argument
 * StopWebRequestTiming turns its strings into Java local references and frees them in a finally
 * block. DTXAutoAction extends DTXActionImpl and adds a static getter for the auto action and a
 * callback that takes a long action id.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android
{
	// Times one web request for the agent (com.prisatix.android.agent.WebRequestTiming).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/WebRequestTiming", DoNotGenerateAcw=true)]
	public partial class WebRequestTiming : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Register attribute above, since both name the same Java
		/// class. typeof ties that class to this managed type when Java objects are wrapped.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/WebRequestTiming", typeof (WebRequestTiming));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// The base Java.Lang.Object compares an instance against ThresholdClass and ThresholdType
		/// to tell this bound type apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. The transfer value
		/// says whether this peer takes over the handle's reference.
		/// </summary>
		protected WebRequestTiming (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("startWebRequestTiming", "()V", "")]
		public virtual unsafe void StartWebRequestTiming ()
		{
			// The args pointer is null because the ()V signature takes no arguments. Calling it
			// virtually lets a Java override run.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startWebRequestTiming.()V", this, null);
		}

		[Register ("stopWebRequestTiming", "()V", "")]
		public virtual unsafe void StopWebRequestTiming ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopWebRequestTiming.()V", this, null);
		}

		[Register ("stopWebRequestTiming", "(Ljava/lang/String;ILjava/lang/String;)V", "")]
		public virtual unsafe void StopWebRequestTiming (string? requestUrl, int respCode, string? respPhrase)
		{
			// JNIEnv.NewString returns IntPtr.Zero for a null string, so a null URL or phrase
			// reaches Java as null.
			IntPtr native_requestUrl = JNIEnv.NewString (requestUrl);
			IntPtr native_respPhrase = JNIEnv.NewString (respPhrase);
			try {
				// The stack buffer lasts only for this call. Its three slots follow the
				// signature's order: String, int, String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_requestUrl);
				__args [1] = new JniArgumentValue (respCode);
				__args [2] = new JniArgumentValue (native_respPhrase);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopWebRequestTiming.(Ljava/lang/String;ILjava/lang/String;)V", this, __args);
			} finally {
				// The finally block releases both local references even if the Java call throws,
				// so repeated calls don't fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_requestUrl);
				JNIEnv.DeleteLocalRef (native_respPhrase);
			}
		}
	}

	// The action the agent opens by itself (com.prisatix.android.agent.DTXAutoAction).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/DTXAutoAction", DoNotGenerateAcw=true)]
	public partial class DTXAutoAction : global::Prisatix.MAUI.Binding.Android.DTXActionImpl {
		/// <summary>
		/// DTXAutoAction keeps its own peer members instead of using DTXActionImpl's, so its
		/// lookups resolve against DTXAutoAction's Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/DTXAutoAction", typeof (DTXAutoAction));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected DTXAutoAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static unsafe global::Prisatix.MAUI.Binding.Android.DTXAutoAction? AutoAction {
			[Register ("getAutoAction", "()Lcom/prisatix/android/agent/DTXAutoAction;", "")]
			get {
				// This is a static Java method, so it gets no instance and no arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getAutoAction.()Lcom/prisatix/android/agent/DTXAutoAction;", null);
				// TransferLocalRef lets the wrapper take ownership of the returned local
				// reference. A null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.DTXAutoAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("onWrFinished", "(J)V", "")]
		public virtual unsafe void OnWrFinished (long actionId)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is passed as a JNI jlong, matching the J in the (J)V signature.
			__args [0] = new JniArgumentValue (actionId);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onWrFinished.(J)V", this, __args);
		}
	}
}

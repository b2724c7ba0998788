/*
 * Gives C# static access to the agent's Java entry class. Each method packs its arguments into a
 * stack buffer of JniArgumentValue in the order of the JNI descriptor, then calls the Java static
 * through the XAPeerMembers table. Cleanup happens in finally: strings copied into Java with
 * NewString are deleted as local references, and object wrappers are held by GC.KeepAlive until
 * Java returns. Object arguments pass only their Handle, with null sent as a Java null. Startup
 * takes a Configuration from the builder or factory, and EnterAction returns an IDTXAction
 * wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android
{
	// Static entry point of the agent (com.prisatix.android.agent.Prisatix), with the calls part 001 makes.
	[global::Android.Runtime.Register ("com/prisatix/android/agent/Prisatix", DoNotGenerateAcw=true)]
	public sealed partial class Prisatix : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/Prisatix", typeof (Prisatix));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal constructor; every API member below is static, so no instance is needed to use
		/// this class.
		/// </summary>
		internal Prisatix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// GetString converts the returned Java string to C# and, with TransferLocalRef, releases
		/// the local reference.
		/// </summary>
		public static unsafe string? RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getRequestTag.()Ljava/lang/String;", null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? RequestTagHeader {
			[Register ("getRequestTagHeader", "()Ljava/lang/String;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getRequestTagHeader.()Ljava/lang/String;", null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The agent's current privacy options, and the starting point for NewBuilder when changing
		/// them.
		/// </summary>
		public static unsafe global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions? UserPrivacyOptions {
			[Register ("getUserPrivacyOptions", "()Lcom/prisatix/android/agent/conf/UserPrivacyOptions;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getUserPrivacyOptions.()Lcom/prisatix/android/agent/conf/UserPrivacyOptions;", null);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Buffer order must follow the descriptor: slot 0 holds the Context and slot 1 the
		/// Configuration.
		/// </summary>
		[Register ("startup", "(Landroid/content/Context;Lcom/prisatix/android/agent/conf/Configuration;)V", "")]
		public static unsafe void Startup (global::Android.Content.Context? context, global::Prisatix.MAUI.Binding.Android.Conf.Configuration? configuration)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : configuration.Handle);
				_members.StaticMethods.InvokeVoidMethod ("startup.(Landroid/content/Context;Lcom/prisatix/android/agent/conf/Configuration;)V", __args);
			} finally {
				// Both wrappers stay reachable until the Java call returns; without this, their
				// finalizers could release the Java references while startup is still running.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (configuration);
			}
		}

		/// <summary>
		/// This and the next three methods wrap argument-less void statics and pass null as the
		/// argument pointer.
		/// </summary>
		[Register ("endVisit", "()V", "")]
		public static unsafe void EndVisit ()
		{
			_members.StaticMethods.InvokeVoidMethod ("endVisit.()V", null);
		}

		[Register ("flushEvents", "()V", "")]
		public static unsafe void FlushEvents ()
		{
			_members.StaticMethods.InvokeVoidMethod ("flushEvents.()V", null);
		}

		[Register ("shutdown", "()V", "")]
		public static unsafe void Shutdown ()
		{
			_members.StaticMethods.InvokeVoidMethod ("shutdown.()V", null);
		}

		[Register ("createNewSession", "()V", "")]
		public static unsafe void CreateNewSession ()
		{
			_members.StaticMethods.InvokeVoidMethod ("createNewSession.()V", null);
		}

		[Register ("applyUserPrivacyOptions", "(Lcom/prisatix/android/agent/conf/UserPrivacyOptions;)V", "")]
		public static unsafe void ApplyUserPrivacyOptions (global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions? userPrivacyOptions)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null options object is sent as a Java null reference.
				__args [0] = new JniArgumentValue ((userPrivacyOptions == null) ? IntPtr.Zero : userPrivacyOptions.Handle);
				_members.StaticMethods.InvokeVoidMethod ("applyUserPrivacyOptions.(Lcom/prisatix/android/agent/conf/UserPrivacyOptions;)V", __args);
			} finally {
				global::System.GC.KeepAlive (userPrivacyOptions);
			}
		}

		/// <summary>
		/// Looks up timing for a request tag, e.g. one read from RequestTag. The Java string is
		/// deleted in finally even if the lookup throws, and the returned object is wrapped with
		/// TransferLocalRef like the other results.
		/// </summary>
		[Register ("getWebRequestTiming", "(Ljava/lang/String;)Lcom/prisatix/android/agent/WebRequestTiming;", "")]
		public static unsafe global::Prisatix.MAUI.Binding.Android.WebRequestTiming? GetWebRequestTiming (string? requestTag)
		{
			IntPtr native_requestTag = JNIEnv.NewString (requestTag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requestTag);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getWebRequestTiming.(Ljava/lang/String;)Lcom/prisatix/android/agent/WebRequestTiming;", __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.WebRequestTiming> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_requestTag);
			}
		}

		[Register ("identifyUser", "(Ljava/lang/String;)V", "")]
		public static unsafe void IdentifyUser (string? user)
		{
			IntPtr native_user = JNIEnv.NewString (user);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_user);
				_members.StaticMethods.InvokeVoidMethod ("identifyUser.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_user);
			}
		}

		/// <summary>
		/// Only the Location's handle crosses into Java; KeepAlive below holds the wrapper until
		/// the call ends.
		/// </summary>
		[Register ("setGpsLocation", "(Landroid/location/Location;)V", "")]
		public static unsafe void SetGpsLocation (global::Android.Locations.Location? location)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : location.Handle);
				_members.StaticMethods.InvokeVoidMethod ("setGpsLocation.(Landroid/location/Location;)V", __args);
			} finally {
				global::System.GC.KeepAlive (location);
			}
		}

		/// <summary>
		/// Four slots in descriptor order: the platform enum (PlatformType.Xamarin or Custom), then
		/// crash name, reason and stack trace as Java strings.
		/// </summary>
		[Register ("reportCrash", "(Lcom/prisatix/android/agent/crash/PlatformType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ReportCrash (global::Prisatix.MAUI.Binding.Android.Crash.PlatformType? platformType, string? crashName, string? reason, string? stacktrace)
		{
			IntPtr native_crashName = JNIEnv.NewString (crashName);
			IntPtr native_reason = JNIEnv.NewString (reason);
			IntPtr native_stacktrace = JNIEnv.NewString (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((platformType == null) ? IntPtr.Zero : platformType.Handle);
				__args [1] = new JniArgumentValue (native_crashName);
				__args [2] = new JniArgumentValue (native_reason);
				__args [3] = new JniArgumentValue (native_stacktrace);
				_members.StaticMethods.InvokeVoidMethod ("reportCrash.(Lcom/prisatix/android/agent/crash/PlatformType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_crashName);
				JNIEnv.DeleteLocalRef (native_reason);
				JNIEnv.DeleteLocalRef (native_stacktrace);
				global::System.GC.KeepAlive (platformType);
			}
		}

		/// <summary>
		/// Like ReportCrash with an extra errorValue string, giving five slots in order: platform,
		/// errorName, errorValue, reason, stacktrace.
		/// </summary>
		[Register ("reportError", "(Lcom/prisatix/android/agent/crash/PlatformType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ReportError (global::Prisatix.MAUI.Binding.Android.Crash.PlatformType? platformType, string? errorName, string? errorValue, string? reason, string? stacktrace)
		{
			IntPtr native_errorName = JNIEnv.NewString (errorName);
			IntPtr native_errorValue = JNIEnv.NewString (errorValue);
			IntPtr native_reason = JNIEnv.NewString (reason);
			IntPtr native_stacktrace = JNIEnv.NewString (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((platformType == null) ? IntPtr.Zero : platformType.Handle);
				__args [1] = new JniArgumentValue (native_errorName);
				__args [2] = new JniArgumentValue (native_errorValue);
				__args [3] = new JniArgumentValue (native_reason);
				__args [4] = new JniArgumentValue (native_stacktrace);
				_members.StaticMethods.InvokeVoidMethod ("reportError.(Lcom/prisatix/android/agent/crash/PlatformType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorName);
				JNIEnv.DeleteLocalRef (native_errorValue);
				JNIEnv.DeleteLocalRef (native_reason);
				JNIEnv.DeleteLocalRef (native_stacktrace);
				global::System.GC.KeepAlive (platformType);
			}
		}

		/// <summary>
		/// Attributes go across as an org.json JSONObject wrapper, so a caller builds one with
		/// Org.Json before calling; null attributes are sent as a Java null.
		/// </summary>
		[Register ("sendEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		public static unsafe void SendEvent (string? eventName, global::Org.Json.JSONObject? attributes)
		{
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : attributes.Handle);
				_members.StaticMethods.InvokeVoidMethod ("sendEvent.(Ljava/lang/String;Lorg/json/JSONObject;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				global::System.GC.KeepAlive (attributes);
			}
		}

		/// <summary>
		/// Same argument layout and cleanup as SendEvent; only the Java method called differs.
		/// </summary>
		[Register ("sendBizEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		public static unsafe void SendBizEvent (string? type, global::Org.Json.JSONObject? attributes)
		{
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : attributes.Handle);
				_members.StaticMethods.InvokeVoidMethod ("sendBizEvent.(Ljava/lang/String;Lorg/json/JSONObject;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				global::System.GC.KeepAlive (attributes);
			}
		}

		/// <summary>
		/// GetObject wraps the returned reference as the IDTXAction interface, giving an interface
		/// peer for the Java object.
		/// </summary>
		[Register ("enterAction", "(Ljava/lang/String;)Lcom/prisatix/android/agent/DTXAction;", "")]
		public static unsafe global::Prisatix.MAUI.Binding.Android.IDTXAction? EnterAction (string? actionName)
		{
			IntPtr native_actionName = JNIEnv.NewString (actionName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_actionName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("enterAction.(Ljava/lang/String;)Lcom/prisatix/android/agent/DTXAction;", __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.IDTXAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_actionName);
			}
		}

		/// <summary>
		/// Overload that passes parentAction's handle as the second argument; a null parent becomes
		/// a Java null, and the parent's wrapper is kept alive until the call returns.
		/// </summary>
		[Register ("enterAction", "(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)Lcom/prisatix/android/agent/DTXAction;", "")]
		public static unsafe global::Prisatix.MAUI.Binding.Android.IDTXAction? EnterAction (string? actionName, global::Prisatix.MAUI.Binding.Android.IDTXAction? parentAction)
		{
			IntPtr native_actionName = JNIEnv.NewString (actionName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_actionName);
				__args [1] = new JniArgumentValue ((parentAction == null) ? IntPtr.Zero : parentAction.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("enterAction.(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)Lcom/prisatix/android/agent/DTXAction;", __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.IDTXAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_actionName);
				global::System.GC.KeepAlive (parentAction);
			}
		}
	}
}

/*
 * Binds the Java InternalHooks class for managed code. Each instance wrapper packs its arguments
 * as JNI values and invokes the Java method through _members by a "name.signature" id. It then
 * wraps any returned reference in a managed peer that takes over the local reference, while
 * GC.KeepAlive keeps reference arguments reachable until the call ends. Each virtual member's
 * Register attribute names a getter that lazily builds and caches a delegate around a static n_
 * method, so Java calls on a managed subclass reach the managed override, with handles converted
 * in and results returned as new local references. GetNotifier(Configuration) and Client go
 * through the Java class's static methods and have no such callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>com/bugsnag/android/InternalHooks</java-name>
	[global::Android.Runtime.Register("com/bugsnag/android/InternalHooks", DoNotGenerateAcw=true)]
	public class InternalHooks : global::Java.Lang.Object {
		/// <summary>
		/// Read from _members on every access rather than cached. It is the declared InternalHooks
		/// class, the same value ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike an instance-specific class reference, this is always the declared Java class,
			// whatever subclass the object really is.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by every member here: instance calls go through InstanceMethods and static calls
		/// through StaticMethods, each resolving methods by the id strings below.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/bugsnag/android/InternalHooks", typeof (InternalHooks));
		/// <summary>
		/// Wraps an existing Java reference without creating a Java object. transfer says whether
		/// this peer takes ownership of that reference.
		/// </summary>
		protected InternalHooks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register (".ctor", "(Lcom/bugsnag/android/Client;)V", "")]
		public unsafe InternalHooks (Client? client) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Java constructor signature: one Client argument and no result.
			const string __id = "(Lcom/bugsnag/android/Client;)V";

			// If a Java object is already attached at this point, the constructor keeps it and
			// creates no second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null client reaches the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
				// Creation is split in two steps. StartCreateInstance produces a Java object for
				// this runtime type, SetHandle binds this peer to it and takes over the returned
				// local reference, and FinishCreateInstance completes construction with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps client reachable until Java has used its raw handle, whether or not
				// creation throws.
				global::System.GC.KeepAlive (client);
			}
		}

		/// <summary>
		/// Built on first request and then reused. The getter's Register attribute names
		/// GetGetNotifierHandler as the source of this delegate.
		/// </summary>
		static  Delegate cb_getNotifier;
#pragma warning disable 0169
		static Delegate GetGetNotifierHandler ()
		{
			if (cb_getNotifier == null)
				cb_getNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotifier);
			return cb_getNotifier;
		}

		static IntPtr n_GetNotifier (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking ownership of the caller's
			// reference.
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading Notifier here means a managed override answers the Java call. Its result
			// goes back as a new local reference for Java to own.
			return JNIEnv.ToLocalJniHandle (__this.Notifier);
		}
#pragma warning restore 0169

		/// <java-name>
		///   notifier
		/// </java-name>
		public virtual unsafe Notifier Notifier {
			[global::Android.Runtime.Register ("getNotifier", "()Lcom/bugsnag/android/Notifier;", "GetGetNotifierHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
			get {
				const string __id = "getNotifier.()Lcom/bugsnag/android/Notifier;";
				try {
					// getNotifier takes no arguments, so null is passed. The returned local
					// reference is handed over to the new peer.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Notifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static  Delegate cb_createEvent_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetCreateEvent_Ljava_lang_Object_Handler ()
		{
			if (cb_createEvent_Ljava_lang_Object_ == null)
				cb_createEvent_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateEvent_Ljava_lang_Object_);
			return cb_createEvent_Ljava_lang_Object_;
		}

		/// <summary>
		/// Called from Java on a managed subclass. The result travels back as a raw handle.
		/// </summary>
		static IntPtr n_CreateEvent_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_severityReason)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// severityReason arrives as a plain Java object and is wrapped without taking
			// ownership.
			var severityReason = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_severityReason, JniHandleOwnership.DoNotTransfer)!;
			// CreateEvent is virtual, so an override handles the Java call, and the Event it
			// returns is sent back as a fresh local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateEvent (severityReason));
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("createEvent", "(Ljava/lang/Object;)Lcom/bugsnag/android/Event;", "GetCreateEvent_Ljava_lang_Object_Handler")]
		public virtual unsafe Event CreateEvent (global::Java.Lang.Object? severityReason)
		{
			// The id joins the Java method name with its JNI signature: one Object argument and an
			// Event result.
			const string __id = "createEvent.(Ljava/lang/Object;)Lcom/bugsnag/android/Event;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null severityReason reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((severityReason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) severityReason).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps severityReason reachable until Java has finished with its handle.
				global::System.GC.KeepAlive (severityReason);
			}
		}

		static  Delegate cb_createSeverityReason_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateSeverityReason_Ljava_lang_String_Handler ()
		{
			if (cb_createSeverityReason_Ljava_lang_String_ == null)
				cb_createSeverityReason_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateSeverityReason_Ljava_lang_String_);
			return cb_createSeverityReason_Ljava_lang_String_;
		}

		static IntPtr n_CreateSeverityReason_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_severityReasonType)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is converted to a managed string, and the caller keeps its own
			// reference.
			var severityReasonType = JNIEnv.GetString (native_severityReasonType, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateSeverityReason (severityReasonType));
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("createSeverityReason", "(Ljava/lang/String;)Ljava/lang/Object;", "GetCreateSeverityReason_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object CreateSeverityReason (string severityReasonType)
		{
			// The managed string becomes a new Java string before the call. The finally block
			// deletes that local reference because the Java call does not take it over.
			IntPtr native_severityReasonType = JNIEnv.NewString (severityReasonType);
			const string __id = "createSeverityReason.(Ljava/lang/String;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_severityReasonType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Typed only as Java.Lang.Object, matching the Object result in the signature.
				return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_severityReasonType);
			}
		}

		static  Delegate cb_deliverEvent_Lcom_bugsnag_android_Event_;
#pragma warning disable 0169
		static Delegate GetDeliverEvent_Lcom_bugsnag_android_Event_Handler ()
		{
			// DeliverEvent returns nothing, so the delegate is an Action and Java receives no
			// value back.
			if (cb_deliverEvent_Lcom_bugsnag_android_Event_ == null)
				cb_deliverEvent_Lcom_bugsnag_android_Event_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeliverEvent_Lcom_bugsnag_android_Event_);
			return cb_deliverEvent_Lcom_bugsnag_android_Event_;
		}

		static void n_DeliverEvent_Lcom_bugsnag_android_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var e = global::Java.Lang.Object.GetObject<Event> (native_e, JniHandleOwnership.DoNotTransfer)!;
			// The managed DeliverEvent runs with the wrapped event; nothing is returned to Java.
			__this.DeliverEvent (e);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("deliverEvent", "(Lcom/bugsnag/android/Event;)V", "GetDeliverEvent_Lcom_bugsnag_android_Event_Handler")]
		public virtual unsafe void DeliverEvent (Event e)
		{
			const string __id = "deliverEvent.(Lcom/bugsnag/android/Event;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// A void call, so there is no result to wrap or release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds e alive until the Java method has returned.
				global::System.GC.KeepAlive (e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='InternalHooks']/method[@name='getNotifier' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Configuration']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("getNotifier", "(Lcom/bugsnag/android/Configuration;)Lcom/bugsnag/android/Notifier;", "")]
		public static unsafe Notifier GetNotifier (Configuration? configuration)
		{
			// A static Java method with an empty handler name in its Register attribute, so it has
			// no managed callback and subclasses cannot override it. A null configuration is
			// passed as a null reference.
			const string __id = "getNotifier.(Lcom/bugsnag/android/Configuration;)Lcom/bugsnag/android/Notifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Notifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (configuration);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		public static unsafe Client Client {
			[global::Android.Runtime.Register ("getClient", "()Lcom/bugsnag/android/Client;", "")]
			get {
				// A static getter with no arguments. Each read calls Java again and wraps the
				// result in a peer.
				const string __id = "getClient.()Lcom/bugsnag/android/Client;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<Client> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static  Delegate cb_mapEvent_Lcom_bugsnag_android_Event_;
#pragma warning disable 0169
		static Delegate GetMapEvent_Lcom_bugsnag_android_Event_Handler ()
		{
			if (cb_mapEvent_Lcom_bugsnag_android_Event_ == null)
				cb_mapEvent_Lcom_bugsnag_android_Event_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MapEvent_Lcom_bugsnag_android_Event_);
			return cb_mapEvent_Lcom_bugsnag_android_Event_;
		}

		static IntPtr n_MapEvent_Lcom_bugsnag_android_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			// Java calls this to have a managed override turn an Event into a JSONObject.
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var e = global::Java.Lang.Object.GetObject<Event> (native_e, JniHandleOwnership.DoNotTransfer)!;
			// The JSONObject from MapEvent goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MapEvent (e));
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("mapEvent", "(Lcom/bugsnag/android/Event;)Lorg/json/JSONObject;", "GetMapEvent_Lcom_bugsnag_android_Event_Handler")]
		public virtual unsafe global::Org.Json.JSONObject MapEvent (Event e)
		{
			const string __id = "mapEvent.(Lcom/bugsnag/android/Event;)Lorg/json/JSONObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The Java side builds a JSONObject from the event, and the returned local
				// reference is owned by the new peer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (e);
			}
		}

		static  Delegate cb_shouldDiscardError_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetShouldDiscardError_Lorg_json_JSONObject_Handler ()
		{
			if (cb_shouldDiscardError_Lorg_json_JSONObject_ == null)
				cb_shouldDiscardError_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldDiscardError_Lorg_json_JSONObject_);
			return cb_shouldDiscardError_Lorg_json_JSONObject_;
		}

		static bool n_ShouldDiscardError_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var error = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_error, JniHandleOwnership.DoNotTransfer)!;
			// A bool goes straight back to Java, so no reference needs releasing.
			bool __ret = __this.ShouldDiscardError (error);
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("shouldDiscardError", "(Lorg/json/JSONObject;)Z", "GetShouldDiscardError_Lorg_json_JSONObject_Handler")]
		public virtual unsafe bool ShouldDiscardError (global::Org.Json.JSONObject? error)
		{
			const string __id = "shouldDiscardError.(Lorg/json/JSONObject;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				// Boolean results come back as a plain value, so nothing is wrapped or freed.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (error);
			}
		}

		static  Delegate cb_shouldDiscardEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetShouldDiscardEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_shouldDiscardEvent_Lorg_json_JSONObject_ == null)
				cb_shouldDiscardEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldDiscardEvent_Lorg_json_JSONObject_);
			return cb_shouldDiscardEvent_Lorg_json_JSONObject_;
		}

		static bool n_ShouldDiscardEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var e = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_e, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ShouldDiscardEvent (e);
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("shouldDiscardEvent", "(Lorg/json/JSONObject;)Z", "GetShouldDiscardEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe bool ShouldDiscardEvent (global::Org.Json.JSONObject? e)
		{
			const string __id = "shouldDiscardEvent.(Lorg/json/JSONObject;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Same shape as ShouldDiscardError, differing only in the Java method called.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (e);
			}
		}

		static  Delegate cb_unmapError_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetUnmapError_Ljava_util_Map_Handler ()
		{
			if (cb_unmapError_Ljava_util_Map_ == null)
				cb_unmapError_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnmapError_Ljava_util_Map_);
			return cb_unmapError_Ljava_util_Map_;
		}

		static IntPtr n_UnmapError_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mappedError)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming java.util.Map is exposed as the IDictionary that UnmapError takes,
			// without taking ownership of the caller's reference.
			var mappedError = global::Android.Runtime.JavaDictionary<string?, global::Java.Lang.Object?>.FromJniHandle (native_mappedError, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.UnmapError (mappedError));
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("unmapError", "(Ljava/util/Map;)Lcom/bugsnag/android/Error;", "GetUnmapError_Ljava_util_Map_Handler")]
		public virtual unsafe Error UnmapError (global::System.Collections.Generic.IDictionary<string?, global::Java.Lang.Object?>? mappedError)
		{
			// The managed dictionary is turned into a Java Map local reference before the try. The
			// finally block deletes it after the call, and KeepAlive holds the dictionary until
			// then.
			IntPtr native_mappedError = global::Android.Runtime.JavaDictionary<string?, global::Java.Lang.Object?>.ToLocalJniHandle (mappedError);
			const string __id = "unmapError.(Ljava/util/Map;)Lcom/bugsnag/android/Error;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mappedError);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wrapped as an Error peer that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_mappedError);
				global::System.GC.KeepAlive (mappedError);
			}
		}

		static  Delegate cb_unmapEvent_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetUnmapEvent_Ljava_util_Map_Handler ()
		{
			if (cb_unmapEvent_Ljava_util_Map_ == null)
				cb_unmapEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnmapEvent_Ljava_util_Map_);
			return cb_unmapEvent_Ljava_util_Map_;
		}

		static IntPtr n_UnmapEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mappedEvent)
		{
			var __this = global::Java.Lang.Object.GetObject<InternalHooks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Like the error case, the Java map is presented as an IDictionary before the managed
			// UnmapEvent runs.
			var mappedEvent = global::Android.Runtime.JavaDictionary<string?, global::Java.Lang.Object?>.FromJniHandle (native_mappedEvent, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.UnmapEvent (mappedEvent));
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "https://github.com/dotnet/android-libraries/issues/9 tracks properly addressing this issue")]
		[global::Android.Runtime.Register ("unmapEvent", "(Ljava/util/Map;)Lcom/bugsnag/android/Event;", "GetUnmapEvent_Ljava_util_Map_Handler")]
		public virtual unsafe Event UnmapEvent (global::System.Collections.Generic.IDictionary<string?, global::Java.Lang.Object?>? mappedEvent)
		{
			// Same pattern as UnmapError, except that Java rebuilds an Event from the map.
			IntPtr native_mappedEvent = global::Android.Runtime.JavaDictionary<string?, global::Java.Lang.Object?>.ToLocalJniHandle (mappedEvent);
			const string __id = "unmapEvent.(Ljava/util/Map;)Lcom/bugsnag/android/Event;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mappedEvent);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deleting here covers both normal return and exceptions from the Java call.
				JNIEnv.DeleteLocalRef (native_mappedEvent);
				global::System.GC.KeepAlive (mappedEvent);
			}
		}

	}
}

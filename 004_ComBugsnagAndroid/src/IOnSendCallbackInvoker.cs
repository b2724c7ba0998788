/*
 * Lets managed code call Java objects that implement the Bugsnag OnSendCallback, OnSessionCallback
 * and Plugin interfaces through JNI, and lets Java call managed implementations of those
 * interfaces. Each invoker checks the handle in its constructor, keeps a global reference to the
 * object's runtime class, and looks up method IDs on that class the first time each method is
 * called. Outgoing calls put their arguments into a stack-allocated JValue array and go through
 * JNIEnv. Incoming calls arrive at the static n_ methods, which find the managed peers for the
 * Java receiver and argument and then call the interface method. Dispose frees the class reference
 * before base disposal.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Bugsnag.Android;
using Java.Interop;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Runtime.Versioning;

namespace Com.Bugsnag.Android {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type to the Java interface name without producing a Java
	/// callable wrapper for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/OnSendCallback", DoNotGenerateAcw=true)]
	internal class IOnSendCallbackInvoker : global::Java.Lang.Object, IOnSendCallback {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not the interface
		/// class. Method IDs are resolved against it. It is owned by this instance and is released
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the interface itself, taken from _members. Validate uses it for the
		/// instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for the handle. transfer states whether the caller hands over
		/// ownership of its JNI reference.
		/// </summary>
		public static IOnSendCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnSendCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so it executes before any peer state exists.
		/// An object that does not implement OnSendCallback throws InvalidCastException naming its
		/// real class, and no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.bugsnag.android.OnSendCallback'.");
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose skips the delete instead of
		/// freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		/// is promoted to a global reference so it stays valid between calls, and the local one is
		/// deleted so the local reference table does not fill up.
		/// </summary>
		public IOnSendCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached per instance and zero until the first OnSend call.
		/// </summary>
		IntPtr id_onSend_Lcom_bugsnag_android_Event_;

		/// <summary>
		/// <para>Called immediately before the SDK sends an Event to Bugsnag. Use this to modify or add information to the Event object</para>
		/// <para>If you would prefer not to send the entire error report then return false and it will be discarded.</para>
		/// </summary>
		/// <java-name>
		/// onSend
		/// </java-name>
		/// <returns>
		/// <para>true if the event should be sent to Bugsnag.</para>
		/// </returns>
		public unsafe bool OnSend (global::Com.Bugsnag.Android.Event? e)
		{
			// The signature "(Lcom/bugsnag/android/Event;)Z" means one Event parameter and a
			// boolean return. Passing any other signature makes the lookup fail.
			if (id_onSend_Lcom_bugsnag_android_Event_ == IntPtr.Zero)
				id_onSend_Lcom_bugsnag_android_Event_ = JNIEnv.GetMethodID (class_ref, "onSend", "(Lcom/bugsnag/android/Event;)Z");
			// One JValue slot per Java parameter. A null e is passed to Java as a null reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (e);
			// The boolean the Java object returns is passed back unchanged, so false from Java
			// becomes false here.
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_onSend_Lcom_bugsnag_android_Event_, __args);
			return __rm;
		}

		/// <summary>
		/// Binds the Java interface name to this managed type. JniPeerMembers, ThresholdType and
		/// java_class_ref all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/OnSendCallback", typeof (IOnSendCallbackInvoker));

		/// <summary>
		/// Called from Java with JNI handles for the receiver and the Event. DoNotTransfer leaves
		/// those references owned by the calling frame. The ! operator assumes a managed peer
		/// exists for native__this.
		/// </summary>
		static bool n_OnSend_Lcom_bugsnag_android_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Bugsnag.Android.IOnSendCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnSendCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Event? e = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (native_e, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnSend (e);
			return __ret;
		}
		/// <summary>
		/// Created on first request and then reused, so every registration gets the same delegate
		/// instance.
		/// </summary>
		static Delegate? cb_onSend_Lcom_bugsnag_android_Event_;
		static Delegate GetOnSend_Lcom_bugsnag_android_Event_Handler ()
		{
			// The cast to _JniMarshal_PPL_Z fixes the delegate shape to two pointers, one
			// reference and a boolean result, which matches n_OnSend.
			if (cb_onSend_Lcom_bugsnag_android_Event_ == null)
				cb_onSend_Lcom_bugsnag_android_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnSend_Lcom_bugsnag_android_Event_);
			return cb_onSend_Lcom_bugsnag_android_Event_;
		}

	}

	/// <summary>
	/// Same pattern as the OnSendCallback invoker, applied to OnSessionCallback and its single
	/// onSession method.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/OnSessionCallback", DoNotGenerateAcw=true)]
	internal class IOnSessionCallbackInvoker : global::Java.Lang.Object, IOnSessionCallback {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IOnSessionCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnSessionCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object that does not implement OnSessionCallback before the base
			// constructor keeps the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.bugsnag.android.OnSessionCallback'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference is built here in the same way as in the first invoker, and this
		/// instance's Dispose releases it.
		/// </summary>
		public IOnSessionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Zero until the first OnSession call, then reused for the life of the instance.
		/// </summary>
		IntPtr id_onSession_Lcom_bugsnag_android_Session_;

		/// <summary>
		/// <para>Called before a new session is sent to Bugsnag. Use this to modify or add information to the Session object</para>
		/// <para>If you would prefer not to send the session then return false and it will be discarded.</para>
		/// </summary>
		/// <java-name>
		/// onSession
		/// </java-name>
		/// <returns>
		/// <para>true if the session should be sent to Bugsnag.</para>
		/// </returns>
		public unsafe bool OnSession (global::Com.Bugsnag.Android.Session? session)
		{
			// "(Lcom/bugsnag/android/Session;)Z" describes one Session argument and a boolean
			// result.
			if (id_onSession_Lcom_bugsnag_android_Session_ == IntPtr.Zero)
				id_onSession_Lcom_bugsnag_android_Session_ = JNIEnv.GetMethodID (class_ref, "onSession", "(Lcom/bugsnag/android/Session;)Z");
			JValue* __args = stackalloc JValue [1];
			// session may be null and is then passed to Java as a null reference.
			__args [0] = new JValue (session);
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_onSession_Lcom_bugsnag_android_Session_, __args);
			return __rm;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/OnSessionCallback", typeof (IOnSessionCallbackInvoker));

		/// <summary>
		/// Maps the JNI receiver and Session handles to managed objects without taking ownership,
		/// then returns OnSession's boolean to Java.
		/// </summary>
		static bool n_OnSession_Lcom_bugsnag_android_Session_ (IntPtr jnienv, IntPtr native__this, IntPtr native_session)
		{
			global::Com.Bugsnag.Android.IOnSessionCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnSessionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Session? session = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Session> (native_session, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnSession (session);
			return __ret;
		}
		static Delegate? cb_onSession_Lcom_bugsnag_android_Session_;
		static Delegate GetOnSession_Lcom_bugsnag_android_Session_Handler ()
		{
			// Cast to the same _JniMarshal_PPL_Z shape as the send callback, since both take one
			// object and return boolean.
			if (cb_onSession_Lcom_bugsnag_android_Session_ == null)
				cb_onSession_Lcom_bugsnag_android_Session_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnSession_Lcom_bugsnag_android_Session_);
			return cb_onSession_Lcom_bugsnag_android_Session_;
		}

	}

	/// <summary>
	/// Invoker for Plugin, which has two void methods, load and unload, each with its own cached
	/// method ID and callback delegate.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/Plugin", DoNotGenerateAcw=true)]
	internal class IPluginInvoker : global::Java.Lang.Object, IPlugin {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IPlugin? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPlugin> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.bugsnag.android.Plugin'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPluginInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Method ID for load, resolved against the concrete class on first use.
		/// </summary>
		IntPtr id_load_Lcom_bugsnag_android_Client_;

		/// <java-name>
		/// load
		/// </java-name>
		public unsafe void Load (global::Com.Bugsnag.Android.Client? client)
		{
			// "(Lcom/bugsnag/android/Client;)V" means one Client parameter and no return value.
			if (id_load_Lcom_bugsnag_android_Client_ == IntPtr.Zero)
				id_load_Lcom_bugsnag_android_Client_ = JNIEnv.GetMethodID (class_ref, "load", "(Lcom/bugsnag/android/Client;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (client);
			// CallVoidMethod is used because load returns nothing.
			JNIEnv.CallVoidMethod  (Handle, id_load_Lcom_bugsnag_android_Client_, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Plugin", typeof (IPluginInvoker));

		/// <summary>
		/// Converts the receiver and Client handles to managed peers and calls Load. There is no
		/// result to pass back to Java.
		/// </summary>
		static void n_Load_Lcom_bugsnag_android_Client_ (IntPtr jnienv, IntPtr native__this, IntPtr native_client)
		{
			global::Com.Bugsnag.Android.IPlugin? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.Client? client = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (native_client, JniHandleOwnership.DoNotTransfer);
			__this.Load (client);
		}
		static Delegate? cb_load_Lcom_bugsnag_android_Client_;
		static Delegate GetLoad_Lcom_bugsnag_android_Client_Handler ()
		{
			if (cb_load_Lcom_bugsnag_android_Client_ == null)
				cb_load_Lcom_bugsnag_android_Client_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Load_Lcom_bugsnag_android_Client_);
			return cb_load_Lcom_bugsnag_android_Client_;
		}

		/// <summary>
		/// Kept separate from the load method ID because each Java method has its own ID.
		/// </summary>
		IntPtr id_unload;

		/// <summary>
		/// <para>The unload method is invoked when the client is stopped. For non-static plugins this is when the client is paused.</para>
		/// </summary>
		/// <java-name>
		/// unload
		/// </java-name>
		public unsafe void Unload ()
		{
			if (id_unload == IntPtr.Zero)
				id_unload = JNIEnv.GetMethodID (class_ref, "unload", "()V");
			// With no arguments there is no JValue array, so only the receiver and the method ID
			// are passed.
			JNIEnv.CallVoidMethod  (Handle, id_unload);
		}

		/// <summary>
		/// Receives only the JNI environment and receiver, matching the parameterless unload.
		/// </summary>
		static void n_Unload (IntPtr jnienv, IntPtr native__this)
		{
			IPlugin? __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unload ();
		}
		static Delegate? cb_unload;
		static Delegate GetUnloadHandler ()
		{
			if (cb_unload == null)
				cb_unload = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unload);
			return cb_unload;
		}

	}
}

/*
 * Lets managed code call any Java object that implements the
 * com/bugsnag/android/internal/InternalMetrics interface, and lets Java call a managed
 * implementation of it. For outbound calls, the constructor checks the handle against the
 * interface and keeps a global reference to the object's concrete class. Each method then lazily
 * looks up its method ID on that class, marshals its arguments and calls through JNIEnv. For
 * inbound calls, each n_ method converts the raw JNI arguments and forwards them to the managed
 * IInternalMetrics behind the Java object, reached through a delegate cached by its Get...Handler.
 * Dispose releases the class reference.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

	namespace Com.Bugsnag.Android.Internal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bugsnag.android.internal']/interface[@name='InternalMetrics']"
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/InternalMetrics", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2111", Justification = "_members.JniPeerType.ManagedPeerType is only for registering NativeAOT static JNI exports; Android.Runtime.JNINativeWrapper.CreateDelegate prevents trimming.")]
	internal class IInternalMetricsInvoker : global::Java.Lang.Object, global::Com.Bugsnag.Android.Internal.IInternalMetrics {
		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is created in the
		/// constructor and released in Dispose, and every method ID here is looked up against it
		/// rather than the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, taken from _members; Validate checks incoming
		/// handles against it.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Returns the per-instance concrete class, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2111", Justification = "_members.JniPeerType.ManagedPeerType is only for registering NativeAOT static JNI exports; Android.Runtime.JNINativeWrapper.CreateDelegate prevents trimming.")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed IInternalMetrics for a JNI handle; transfer says whether the wrapper
		/// takes over the caller's reference.
		/// </summary>
		public static global::Com.Bugsnag.Android.Internal.IInternalMetrics? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so the check happens before any wrapper is
		/// bound to the handle. For example, a handle to a java.lang.String throws
		/// InvalidCastException naming java.lang.String and the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.bugsnag.android.internal.InternalMetrics"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check lets DeleteGlobalRef run at most once. Resetting class_ref to zero
			// keeps a second Dispose from freeing the same global reference.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInternalMetricsInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would expire with the current JNI
			// frame. It is promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the JNI-callable delegate. It stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static Delegate? cb_notifyAddCallback_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_NotifyAddCallback_Ljava_lang_String_ on first request and
		/// returns the same instance afterwards.
		/// </summary>
		static Delegate GetNotifyAddCallback_Ljava_lang_String_Handler ()
		{
			if (cb_notifyAddCallback_Ljava_lang_String_ == null)
				cb_notifyAddCallback_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NotifyAddCallback_Ljava_lang_String_);
			return cb_notifyAddCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer is used because Java still owns native__this and native__callback for the
		/// duration of this call.
		/// </summary>
		static void n_NotifyAddCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string before forwarding it to the managed
			// implementation.
			string? __callback = global::Android.Runtime.JNIEnv.GetString (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyAddCallback (__callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until the first call looks it up on class_ref.
		/// </summary>
		IntPtr id_notifyAddCallback_Ljava_lang_String_;
		public unsafe void NotifyAddCallback (string? callback)
		{
			if (id_notifyAddCallback_Ljava_lang_String_ == IntPtr.Zero)
				id_notifyAddCallback_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "notifyAddCallback", "(Ljava/lang/String;)V");
			// Creates a Java string local reference for the argument; it is deleted once the call
			// returns.
			IntPtr native_callback = JNIEnv.NewString (callback);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_callback);
			// CallVoidMethod dispatches virtually on the Java object behind Handle, so the
			// concrete class's implementation runs.
			JNIEnv.CallVoidMethod  (Handle, id_notifyAddCallback_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_callback);
		}

		static Delegate? cb_notifyRemoveCallback_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching as the add-callback handler, for notifyRemoveCallback.
		/// </summary>
		static Delegate GetNotifyRemoveCallback_Ljava_lang_String_Handler ()
		{
			if (cb_notifyRemoveCallback_Ljava_lang_String_ == null)
				cb_notifyRemoveCallback_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NotifyRemoveCallback_Ljava_lang_String_);
			return cb_notifyRemoveCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors n_NotifyAddCallback_Ljava_lang_String_, but forwards to NotifyRemoveCallback.
		/// </summary>
		static void n_NotifyRemoveCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? __callback = global::Android.Runtime.JNIEnv.GetString (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyRemoveCallback (__callback);
		}
#pragma warning restore 0169

		IntPtr id_notifyRemoveCallback_Ljava_lang_String_;
		/// <summary>
		/// Same lookup, marshal and delete sequence as NotifyAddCallback, against the
		/// notifyRemoveCallback method ID.
		/// </summary>
		public unsafe void NotifyRemoveCallback (string? callback)
		{
			if (id_notifyRemoveCallback_Ljava_lang_String_ == IntPtr.Zero)
				id_notifyRemoveCallback_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "notifyRemoveCallback", "(Ljava/lang/String;)V");
			IntPtr native_callback = JNIEnv.NewString (callback);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_callback);
			JNIEnv.CallVoidMethod  (Handle, id_notifyRemoveCallback_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_callback);
		}

		static Delegate? cb_setBreadcrumbTrimMetrics_II;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the two-int setBreadcrumbTrimMetrics
		/// callback.
		/// </summary>
		static Delegate GetSetBreadcrumbTrimMetrics_IIHandler ()
		{
			if (cb_setBreadcrumbTrimMetrics_II == null)
				cb_setBreadcrumbTrimMetrics_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetBreadcrumbTrimMetrics_II);
			return cb_setBreadcrumbTrimMetrics_II;
		}

		/// <summary>
		/// The int arguments arrive as plain values and need no conversion, only the object lookup.
		/// </summary>
		static void n_SetBreadcrumbTrimMetrics_II (IntPtr jnienv, IntPtr native__this, int breadcrumbsRemoved, int bytesRemoved)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetBreadcrumbTrimMetrics (breadcrumbsRemoved, bytesRemoved);
		}
#pragma warning restore 0169

		IntPtr id_setBreadcrumbTrimMetrics_II;
		public unsafe void SetBreadcrumbTrimMetrics (int breadcrumbsRemoved, int bytesRemoved)
		{
			if (id_setBreadcrumbTrimMetrics_II == IntPtr.Zero)
				id_setBreadcrumbTrimMetrics_II = JNIEnv.GetMethodID (class_ref, "setBreadcrumbTrimMetrics", "(II)V");
			// Both ints go straight into JValue slots; no JNI references are created, so there is
			// nothing to delete afterwards.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (breadcrumbsRemoved);
			__args [1] = new JValue (bytesRemoved);
			JNIEnv.CallVoidMethod  (Handle, id_setBreadcrumbTrimMetrics_II, __args);
		}

		static Delegate? cb_setCallbackCounts_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetCallbackCounts_Ljava_util_Map_Handler ()
		{
			if (cb_setCallbackCounts_Ljava_util_Map_ == null)
				cb_setCallbackCounts_Ljava_util_Map_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallbackCounts_Ljava_util_Map_);
			return cb_setCallbackCounts_Ljava_util_Map_;
		}

		static void n_SetCallbackCounts_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newCallbackCounts)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java map as a managed dictionary without taking ownership of Java's
			// reference.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer>? __newCallbackCounts = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (native_newCallbackCounts, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetCallbackCounts (__newCallbackCounts);
		}
#pragma warning restore 0169

		IntPtr id_setCallbackCounts_Ljava_util_Map_;
		public unsafe void SetCallbackCounts (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer>? newCallbackCounts)
		{
			if (id_setCallbackCounts_Ljava_util_Map_ == IntPtr.Zero)
				id_setCallbackCounts_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCallbackCounts", "(Ljava/util/Map;)V");
			// Produces a local reference to a java.util.Map for the counts, which is deleted after
			// the call.
			IntPtr native_newCallbackCounts = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (newCallbackCounts);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_newCallbackCounts);
			JNIEnv.CallVoidMethod  (Handle, id_setCallbackCounts_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_newCallbackCounts);
		}

		static Delegate? cb_setConfigDifferences_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetConfigDifferences_Ljava_util_Map_Handler ()
		{
			if (cb_setConfigDifferences_Ljava_util_Map_ == null)
				cb_setConfigDifferences_Ljava_util_Map_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfigDifferences_Ljava_util_Map_);
			return cb_setConfigDifferences_Ljava_util_Map_;
		}

		static void n_SetConfigDifferences_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_differences)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Same non-owning map wrap as SetCallbackCounts, with Java.Lang.Object values instead
			// of Integer.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? __differences = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_differences, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetConfigDifferences (__differences);
		}
#pragma warning restore 0169

		IntPtr id_setConfigDifferences_Ljava_util_Map_;
		public unsafe void SetConfigDifferences (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? differences)
		{
			if (id_setConfigDifferences_Ljava_util_Map_ == IntPtr.Zero)
				id_setConfigDifferences_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setConfigDifferences", "(Ljava/util/Map;)V");
			// Local Map reference for the differences, deleted once the Java call returns.
			IntPtr native_differences = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (differences);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_differences);
			JNIEnv.CallVoidMethod  (Handle, id_setConfigDifferences_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_differences);
		}

		static Delegate? cb_setMetadataTrimMetrics_II;
#pragma warning disable 0169
		static Delegate GetSetMetadataTrimMetrics_IIHandler ()
		{
			if (cb_setMetadataTrimMetrics_II == null)
				cb_setMetadataTrimMetrics_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetMetadataTrimMetrics_II);
			return cb_setMetadataTrimMetrics_II;
		}

		/// <summary>
		/// Forwards the two counts unchanged to the managed implementation.
		/// </summary>
		static void n_SetMetadataTrimMetrics_II (IntPtr jnienv, IntPtr native__this, int stringsTrimmed, int charsRemoved)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetMetadataTrimMetrics (stringsTrimmed, charsRemoved);
		}
#pragma warning restore 0169

		IntPtr id_setMetadataTrimMetrics_II;
		public unsafe void SetMetadataTrimMetrics (int stringsTrimmed, int charsRemoved)
		{
			if (id_setMetadataTrimMetrics_II == IntPtr.Zero)
				id_setMetadataTrimMetrics_II = JNIEnv.GetMethodID (class_ref, "setMetadataTrimMetrics", "(II)V");
			// Two int arguments in order: stringsTrimmed, then charsRemoved, matching the (II)V
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (stringsTrimmed);
			__args [1] = new JValue (charsRemoved);
			JNIEnv.CallVoidMethod  (Handle, id_setMetadataTrimMetrics_II, __args);
		}

		static Delegate? cb_toJsonableMap;
#pragma warning disable 0169
		static Delegate GetToJsonableMapHandler ()
		{
			if (cb_toJsonableMap == null)
				cb_toJsonableMap = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonableMap);
			return cb_toJsonableMap;
		}

		/// <summary>
		/// Returns a new local reference to a Java map built from the managed result; the JNI
		/// return hands it to the Java caller.
		/// </summary>
		static IntPtr n_ToJsonableMap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.IInternalMetrics> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.ToJsonableMap ());
		}
#pragma warning restore 0169

		IntPtr id_toJsonableMap;
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToJsonableMap ()
		{
			if (id_toJsonableMap == IntPtr.Zero)
				id_toJsonableMap = JNIEnv.GetMethodID (class_ref, "toJsonableMap", "()Ljava/util/Map;");
			// CallObjectMethod returns a local reference, and FromJniHandle takes it over
			// (TransferLocalRef) while wrapping it as a dictionary.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_toJsonableMap), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Uses the interface's Java name, so java_class_ref and the runtime resolve the interface
		/// rather than any implementing class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/internal/InternalMetrics", typeof (IInternalMetricsInvoker));
	}

}
#pragma warning restore 1591

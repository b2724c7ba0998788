/*
 * Makes the Java class com/bugsnag/android/ndk/NativeBridge callable from .NET. Each public member
 * turns its managed arguments into JNI values, calls the Java method with the matching name and
 * descriptor through the shared _members cache, and turns any result back into a managed value.
 * Strings and dictionaries become JNI local references just before a call and are deleted in a
 * finally block afterwards. Arguments that are already Java peers pass their existing handle and
 * are kept alive with GC.KeepAlive until the call returns. Every method except OnStateChange calls
 * NativeBridge's own Java code non-virtually, while OnStateChange goes through the IStateObserver
 * interface path.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Ndk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']"
	[global::Android.Runtime.Register ("com/bugsnag/android/ndk/NativeBridge", DoNotGenerateAcw=true)]
	public sealed class NativeBridge : global::Java.Lang.Object, global::Com.Bugsnag.Android.Internal.IStateObserver {

		/// <summary>
		/// Ties the JNI class name to this managed type. Every __id below is a "name.descriptor"
		/// key that this object resolves to a Java method, so each key must match the Java class
		/// exactly. A mismatch shows up as a lookup failure only when that member runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/ndk/NativeBridge", typeof (NativeBridge));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the class's own static cache makes the Java.Lang.Object base resolve
			// members against NativeBridge rather than against a base class.
			get { return _members; }
		}
		internal static IntPtr class_ref {
			get {
				// This is the JNI handle of the Java class, not of an instance, and it is read
				// from the cached peer type on every access.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the same class handle as class_ref. Together with ThresholdType it tells the
			// Java.Lang.Object base which Java class and managed type this wrapper binds.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the managed type recorded in _members, which is NativeBridge because the class
			// is sealed.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, so no Java constructor runs. transfer decides
		/// whether the wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		internal NativeBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/constructor[@name='NativeBridge' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.internal.BackgroundTaskService']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/bugsnag/android/internal/BackgroundTaskService;)V", "")]
		public unsafe NativeBridge (global::Com.Bugsnag.Android.Internal.BackgroundTaskService bgTaskService) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached by the time this body runs.
			// The method returns so that a second Java object is not created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot for each Java constructor parameter. The block lives only for the
				// duration of this constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null service is passed as JNI null (IntPtr.Zero). Otherwise the existing
				// handle of the service's wrapper is passed, without creating a new reference.
				__args [0] = new JniArgumentValue ((bgTaskService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bgTaskService).Handle);
				// Starts creating the Java object for the type given by GetType(), which is always
				// NativeBridge because the class is sealed. The descriptor string must match the
				// Register attribute above and the one passed to FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/bugsnag/android/internal/BackgroundTaskService;)V", ((object) this).GetType (), __args);
				// The new object arrives as a local reference. TransferLocalRef makes this wrapper
				// own it, so the constructor does not delete it separately. The handle must be set
				// before FinishCreateInstance, because that call receives this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same descriptor and argument block as the start
				// call. Changing one of the two calls without the other would target different
				// constructors.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/bugsnag/android/internal/BackgroundTaskService;)V", this, __args);
			} finally {
				// Keeps the service wrapper reachable until the Java constructor has finished,
				// whether it succeeds or throws, so its handle stays valid throughout the call.
				global::System.GC.KeepAlive (bgTaskService);
			}
		}

		/// <summary>
		/// Reads getCurrentCallbackSetCounts() from the Java object. The values are boxed Java
		/// Integers rather than int, so an entry can still hold a Java null.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> CurrentCallbackSetCounts {
			[Register ("getCurrentCallbackSetCounts", "()Ljava/util/Map;", "")]
			get {
				// The key joins the Java method name and its JNI descriptor. Here
				// ()Ljava/util/Map; means no arguments and a java.util.Map result.
				const string __id = "getCurrentCallbackSetCounts.()Ljava/util/Map;";
				// null is valid as the argument block because the method takes no arguments. The
				// call goes straight to NativeBridge's Java implementation, not through overrides.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The result is a local reference handed over with TransferLocalRef. The
				// dictionary wrapper takes ownership of it, so no DeleteLocalRef follows here.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same pattern as CurrentCallbackSetCounts, but the Java map's values are
		/// boxed Java Booleans.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Boolean> CurrentNativeApiCallUsage {
			[Register ("getCurrentNativeApiCallUsage", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getCurrentNativeApiCallUsage.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Ownership of the returned map reference passes to the wrapper, exactly as in
				// CurrentCallbackSetCounts.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Boolean>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The descriptor ()J means a Java long. The 64-bit value is returned unchanged.
		/// </summary>
		public unsafe long SignalUnwindStackFunction {
			[Register ("getSignalUnwindStackFunction", "()J", "")]
			get {
				const string __id = "getSignalUnwindStackFunction.()J";
				// A primitive result is not a reference, so there is no handle to transfer or
				// release.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addBreadcrumb' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object']]"
		[Register ("addBreadcrumb", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public unsafe void AddBreadcrumb (string name, string type, string timestamp, global::Java.Lang.Object metadata)
		{
			// Each of the three strings becomes a new JNI local reference owned by this method.
			// All three are deleted in the finally block.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_type = global::Android.Runtime.JNIEnv.NewString (type);
			IntPtr native_timestamp = global::Android.Runtime.JNIEnv.NewString (timestamp);
			try {
				// The slots follow the descriptor order: three String slots, then one Object slot.
				// Swapping name and type here would still compile and would silently swap them on
				// the Java side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_type);
				__args [2] = new JniArgumentValue (native_timestamp);
				// metadata is already a Java peer, so its handle is passed directly and null
				// becomes JNI null. No local reference is created, so none is deleted for it.
				__args [3] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				const string __id = "addBreadcrumb.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally frees the local references even when the Java method throws.
				// This keeps repeated calls from filling the thread's local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_timestamp);
				// Keeps the metadata wrapper reachable until after the call, so its handle stays
				// valid while Java reads it.
				global::System.GC.KeepAlive (metadata);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void AddFeatureFlag (string name, string variant)
		{
			// name and variant each get a local reference. Both are released in the finally block,
			// in the same order they were created.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_variant = global::Android.Runtime.JNIEnv.NewString (variant);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_variant);
				const string __id = "addFeatureFlag.(Ljava/lang/String;Ljava/lang/String;)V";
				// The descriptor (String, String)V must list the slots in the same order as the
				// two array entries above.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_variant);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addHandledEvent' and count(parameter)=0]"
		[Register ("addHandledEvent", "()V", "")]
		public unsafe void AddHandledEvent ()
		{
			// There are no arguments, so nothing is allocated or freed and null stands in for the
			// argument block.
			const string __id = "addHandledEvent.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addMetadataBoolean' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("addMetadataBoolean", "(Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe void AddMetadataBoolean (string tab, string key, bool value)
		{
			// Only the two strings need local references. The boolean goes into its slot by value.
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_key);
				// A C# bool fills the Java boolean slot Z directly, without any conversion object.
				__args [2] = new JniArgumentValue (value);
				const string __id = "addMetadataBoolean.(Ljava/lang/String;Ljava/lang/String;Z)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addMetadataDouble' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='double']]"
		[Register ("addMetadataDouble", "(Ljava/lang/String;Ljava/lang/String;D)V", "")]
		public unsafe void AddMetadataDouble (string tab, string key, double value)
		{
			// tab and key become local references, and the double is passed by value.
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_key);
				// Because value is typed double, this overload fills a D slot, which matches the
				// descriptor. A value of another numeric type would fill a different slot kind.
				__args [2] = new JniArgumentValue (value);
				const string __id = "addMetadataDouble.(Ljava/lang/String;Ljava/lang/String;D)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addMetadataOpaque' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("addMetadataOpaque", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void AddMetadataOpaque (string tab, string key, string value)
		{
			// This has the same shape as AddMetadataString: three strings, three local references
			// and three deletions. The two methods differ only in which Java method the __id
			// names.
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_value);
				const string __id = "addMetadataOpaque.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
				// The descriptor is identical to addMetadataString's, so only the method name in
				// this key decides which Java method receives the value.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addMetadataString' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("addMetadataString", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void AddMetadataString (string tab, string key, string value)
		{
			// Each of the three strings gets its own local reference, and all are released in
			// finally.
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_value);
				const string __id = "addMetadataString.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
				// This key differs from AddMetadataOpaque's only in the method name.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='addUnhandledEvent' and count(parameter)=0]"
		[Register ("addUnhandledEvent", "()V", "")]
		public unsafe void AddUnhandledEvent ()
		{
			// Uses the same no-argument call pattern as AddHandledEvent but reaches
			// addUnhandledEvent.
			const string __id = "addUnhandledEvent.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='clearFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearFeatureFlag", "(Ljava/lang/String;)V", "")]
		public unsafe void ClearFeatureFlag (string name)
		{
			// The single string is turned into a local reference and released after the call, even
			// if the call throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				const string __id = "clearFeatureFlag.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='clearFeatureFlags' and count(parameter)=0]"
		[Register ("clearFeatureFlags", "()V", "")]
		public unsafe void ClearFeatureFlags ()
		{
			// There are no arguments, so there are no references to manage. The Java method
			// receives only this object.
			const string __id = "clearFeatureFlags.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='clearMetadataTab' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearMetadataTab", "(Ljava/lang/String;)V", "")]
		public unsafe void ClearMetadataTab (string tab)
		{
			// tab becomes a local reference that lives only for the duration of this call.
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tab);
				const string __id = "clearMetadataTab.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='initCallbackCounts' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Integer&gt;']]"
		[Register ("initCallbackCounts", "(Ljava/util/Map;)V", "")]
		public unsafe void InitCallbackCounts (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> counts)
		{
			// Converts the managed dictionary into a local reference to a Java Map for the
			// duration of the call. That reference is deleted in finally.
			IntPtr native_counts = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (counts);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_counts);
				const string __id = "initCallbackCounts.(Ljava/util/Map;)V";
				// The descriptor (Ljava/util/Map;)V accepts any java.util.Map, so the generic
				// types above are not checked on the Java side.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_counts);
				// Keeps counts reachable until the call completes, in case the handle passed to
				// Java came from a wrapper around a Java map.
				global::System.GC.KeepAlive (counts);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='install' and count(parameter)=10]"
		[Register ("install", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IZIZII)V", "")]
		public unsafe void Install (string apiKey, string reportingDirectory, string lastRunInfoPath, string eventUUID, int consecutiveLaunchCrashes, bool autoDetectNdkCrashes, int apiLevel, bool is32bit, int threadSendPolicy, int maxBreadcrumbs)
		{
			// The four strings are converted in parameter order before the try block. All four are
			// deleted together in finally.
			IntPtr native_apiKey = global::Android.Runtime.JNIEnv.NewString (apiKey);
			IntPtr native_reportingDirectory = global::Android.Runtime.JNIEnv.NewString (reportingDirectory);
			IntPtr native_lastRunInfoPath = global::Android.Runtime.JNIEnv.NewString (lastRunInfoPath);
			IntPtr native_eventUUID = global::Android.Runtime.JNIEnv.NewString (eventUUID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_apiKey);
				__args [1] = new JniArgumentValue (native_reportingDirectory);
				__args [2] = new JniArgumentValue (native_lastRunInfoPath);
				__args [3] = new JniArgumentValue (native_eventUUID);
				__args [4] = new JniArgumentValue (consecutiveLaunchCrashes);
				__args [5] = new JniArgumentValue (autoDetectNdkCrashes);
				__args [6] = new JniArgumentValue (apiLevel);
				__args [7] = new JniArgumentValue (is32bit);
				__args [8] = new JniArgumentValue (threadSendPolicy);
				__args [9] = new JniArgumentValue (maxBreadcrumbs);
				const string __id = "install.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IZIZII)V";
				// The descriptor in this key must repeat the Register attribute exactly, or the
				// method lookup will not find install.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The primitive slots need no cleanup. Only the four string references are
				// released here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiKey);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reportingDirectory);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastRunInfoPath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventUUID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='notifyAddCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("notifyAddCallback", "(Ljava/lang/String;)V", "")]
		public unsafe void NotifyAddCallback (string callback)
		{
			// callback is passed as a Java String through one local reference, freed after the
			// call.
			IntPtr native_callback = global::Android.Runtime.JNIEnv.NewString (callback);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_callback);
				const string __id = "notifyAddCallback.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='notifyRemoveCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("notifyRemoveCallback", "(Ljava/lang/String;)V", "")]
		public unsafe void NotifyRemoveCallback (string callback)
		{
			// Mirrors NotifyAddCallback, with the same argument handling but a different Java
			// method name.
			IntPtr native_callback = global::Android.Runtime.JNIEnv.NewString (callback);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_callback);
				const string __id = "notifyRemoveCallback.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='onStateChange' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.StateEvent']]"
		[Register ("onStateChange", "(Lcom/bugsnag/android/StateEvent;)V", "")]
		public unsafe void OnStateChange (global::Com.Bugsnag.Android.StateEvent e)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// e is already a Java peer, so its handle is used directly and null becomes JNI
				// null.
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				const string __id = "onStateChange.(Lcom/bugsnag/android/StateEvent;)V";
				// Unlike every other method here, this one uses InvokeAbstractVoidMethod, because
				// onStateChange is the IStateObserver interface method. The call is dispatched
				// through the object's Java class at run time instead of going straight to
				// NativeBridge's code.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the event wrapper alive until Java has returned, so its handle cannot be
				// released during the call.
				global::System.GC.KeepAlive (e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='pausedSession' and count(parameter)=0]"
		[Register ("pausedSession", "()V", "")]
		public unsafe void PausedSession ()
		{
			// This is a no-argument void call, so nothing is converted or released.
			const string __id = "pausedSession.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='refreshSymbolTable' and count(parameter)=0]"
		[Register ("refreshSymbolTable", "()V", "")]
		public unsafe void RefreshSymbolTable ()
		{
			// Also a no-argument void call, and its only input is this object's handle.
			const string __id = "refreshSymbolTable.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='removeMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("removeMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void RemoveMetadata (string tab, string key)
		{
			// tab and key become local references, in the same order as the (String, String)
			// descriptor.
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_key);
				const string __id = "removeMetadata.(Ljava/lang/String;Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='setInternalMetricsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setInternalMetricsEnabled", "(Z)V", "")]
		public unsafe void SetInternalMetricsEnabled (bool enabled)
		{
			// The only argument is a primitive, so there is nothing to release and no try/finally
			// is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			const string __id = "setInternalMetricsEnabled.(Z)V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='setStaticJsonData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setStaticJsonData", "(Ljava/lang/String;)V", "")]
		public unsafe void SetStaticJsonData (string data)
		{
			// The whole string reaches Java as one String. This side does no parsing or validation
			// of its content.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				const string __id = "setStaticJsonData.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='startedSession' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("startedSession", "(Ljava/lang/String;Ljava/lang/String;II)V", "")]
		public unsafe void StartedSession (string sessionID, string key, int handledCount, int unhandledCount)
		{
			IntPtr native_sessionID = global::Android.Runtime.JNIEnv.NewString (sessionID);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				// The descriptor order is String, String, int, int. handledCount must sit at slot
				// 2 and unhandledCount at slot 3, because swapping them would compile and pass the
				// counts reversed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_sessionID);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (handledCount);
				__args [3] = new JniArgumentValue (unhandledCount);
				const string __id = "startedSession.(Ljava/lang/String;Ljava/lang/String;II)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the two string references need deleting, and the integer slots hold plain
				// values.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sessionID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateContext' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateContext", "(Ljava/lang/String;)V", "")]
		public unsafe void UpdateContext (string context)
		{
			// context travels as one local reference that is released once the call ends.
			IntPtr native_context = global::Android.Runtime.JNIEnv.NewString (context);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_context);
				const string __id = "updateContext.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateInForeground' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("updateInForeground", "(ZLjava/lang/String;)V", "")]
		public unsafe void UpdateInForeground (bool inForeground, string activityName)
		{
			IntPtr native_activityName = global::Android.Runtime.JNIEnv.NewString (activityName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Here the boolean comes first, matching (ZLjava/lang/String;), and only
				// activityName needs a local reference.
				__args [0] = new JniArgumentValue (inForeground);
				__args [1] = new JniArgumentValue (native_activityName);
				const string __id = "updateInForeground.(ZLjava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activityName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateIsLaunching' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("updateIsLaunching", "(Z)V", "")]
		public unsafe void UpdateIsLaunching (bool isLaunching)
		{
			// A single boolean goes in by value, so there is no reference to clean up.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isLaunching);
			const string __id = "updateIsLaunching.(Z)V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateLastRunInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateLastRunInfo", "(I)V", "")]
		public unsafe void UpdateLastRunInfo (int consecutiveLaunchCrashes)
		{
			// The int maps directly to descriptor I, so no conversion object is created.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (consecutiveLaunchCrashes);
			const string __id = "updateLastRunInfo.(I)V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateLowMemory' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("updateLowMemory", "(ZLjava/lang/String;)V", "")]
		public unsafe void UpdateLowMemory (bool newValue, string memoryTrimLevelDescription)
		{
			IntPtr native_memoryTrimLevelDescription = global::Android.Runtime.JNIEnv.NewString (memoryTrimLevelDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The boolean takes slot 0 and the description string takes slot 1, matching
				// (ZLjava/lang/String;)V.
				__args [0] = new JniArgumentValue (newValue);
				__args [1] = new JniArgumentValue (native_memoryTrimLevelDescription);
				const string __id = "updateLowMemory.(ZLjava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_memoryTrimLevelDescription);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateOrientation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateOrientation", "(Ljava/lang/String;)V", "")]
		public unsafe void UpdateOrientation (string orientation)
		{
			// orientation becomes a local reference that is deleted in finally after the call.
			IntPtr native_orientation = global::Android.Runtime.JNIEnv.NewString (orientation);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_orientation);
				const string __id = "updateOrientation.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_orientation);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateUserEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateUserEmail", "(Ljava/lang/String;)V", "")]
		public unsafe void UpdateUserEmail (string newValue)
		{
			// UpdateUserEmail, UpdateUserId and UpdateUserName share this one-string pattern, and
			// they differ only in the Java method named by __id.
			IntPtr native_newValue = global::Android.Runtime.JNIEnv.NewString (newValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_newValue);
				const string __id = "updateUserEmail.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateUserId", "(Ljava/lang/String;)V", "")]
		public unsafe void UpdateUserId (string newValue)
		{
			// newValue is converted to a local reference and released after the call, as in
			// UpdateUserEmail.
			IntPtr native_newValue = global::Android.Runtime.JNIEnv.NewString (newValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_newValue);
				const string __id = "updateUserId.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge']/method[@name='updateUserName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateUserName", "(Ljava/lang/String;)V", "")]
		public unsafe void UpdateUserName (string newValue)
		{
			// Uses the same single-string pattern as the other two user updates, and only the
			// target method name changes.
			IntPtr native_newValue = global::Android.Runtime.JNIEnv.NewString (newValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_newValue);
				const string __id = "updateUserName.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newValue);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android.ndk']/class[@name='NativeBridge.WhenMappings']"
		[global::Android.Runtime.Register ("com/bugsnag/android/ndk/NativeBridge$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// Keyed on the nested Java class name, which ends in $WhenMappings, so its member
			/// lookups stay separate from the outer NativeBridge cache.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/ndk/NativeBridge$WhenMappings", typeof (WhenMappings));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			internal static new IntPtr class_ref {
				get {
					// This is the class handle of the nested Java class, not the handle of
					// NativeBridge.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the nested class's own handle, the same value that class_ref gives.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Returns WhenMappings as the managed peer type recorded in its cache.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This is the only constructor, and it wraps an existing Java object. Instances can
			/// therefore come only from Java objects handed to managed code, never from
			/// construction here.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}

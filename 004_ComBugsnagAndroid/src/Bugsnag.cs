/*
 * Exposes the Java class com/bugsnag/android/Bugsnag to .NET as a sealed class of static members,
 * each forwarding one call over JNI to the static Java method named in its Register attribute.
 * Every member follows one pattern. Managed arguments become JNI values: strings become new local
 * references, Java-backed objects pass their existing handle, and null becomes IntPtr.Zero. These
 * values are packed into a stack-allocated argument array in signature order and passed to
 * _members.StaticMethods under a "name.signature" key. Object results come back as local
 * references that a wrapping helper takes over with TransferLocalRef. The only shared state is the
 * static _members descriptor, and the only constructor wraps an existing Java reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']"
	[global::Android.Runtime.Register ("com/bugsnag/android/Bugsnag", DoNotGenerateAcw=true)]
	public sealed class Bugsnag : global::Java.Lang.Object {
		/// <summary>
		/// Describes the Java peer class for JNI: the class is resolved by the JNI name given here,
		/// and static methods are resolved by the keys passed to StaticMethods. Every property and
		/// method below reaches Java through this one descriptor, so the name must match the Java
		/// class exactly or the lookups fail at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Bugsnag", typeof (Bugsnag));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same descriptor; the handle belongs to
		/// _members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same descriptor, so member lookups made through the
		/// base class resolve against this Java class rather than a parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type that the base Java.Lang.Object reads for this class;
		/// both come from _members, so they stay consistent with the JNI lookups used everywhere
		/// else here.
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
		/// Wraps an already existing Java object: transfer says whether the wrapper takes over the
		/// given reference (for example TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		internal Bugsnag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Breadcrumb> Breadcrumbs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getBreadcrumbs' and count(parameter)=0]"
			[Register ("getBreadcrumbs", "()Ljava/util/List;", "")]
			get {
				// Calls getBreadcrumbs with no arguments and wraps the returned java.util.List.
				// TransferLocalRef hands the call's local reference to the JavaList wrapper, so no
				// reference is deleted here.
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Breadcrumb>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("getBreadcrumbs.()Ljava/util/List;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::Com.Bugsnag.Android.Client Client {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getClient' and count(parameter)=0]"
			[Register ("getClient", "()Lcom/bugsnag/android/Client;", "")]
			get {
				// Same pattern as Breadcrumbs: GetObject takes over the returned local reference
				// and yields a managed Client wrapper for it, or null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (_members.StaticMethods.InvokeObjectMethod ("getClient.()Lcom/bugsnag/android/Client;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Ljava/lang/String;", "")]
			get {
				// JNIEnv.GetString converts the returned java.lang.String into a managed string;
				// with TransferLocalRef it also releases the local reference once converted.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getContext.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setContext", "(Ljava/lang/String;)V", "")]
			set {
				// NewString creates a JNI local reference to a Java string holding value. Local
				// references are a bounded per-thread resource, so this one is freed in the
				// finally block below.
				IntPtr native_context = JNIEnv.NewString (value);
				try {
					// stackalloc places the one-element argument array on this frame, so it needs
					// no freeing and lives only until the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_context);
					// The key joins the Java method name and its JNI signature:
					// (Ljava/lang/String;)V means one String parameter and a void result. The
					// method is looked up by this key, so it must match the Java declaration
					// exactly.
					_members.StaticMethods.InvokeVoidMethod ("setContext.(Ljava/lang/String;)V", __args);
				} finally {
					// Runs even when the Java call throws, so a failing setContext still releases
					// the string reference.
					JNIEnv.DeleteLocalRef (native_context);
				}
			}
		}

		public static unsafe bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "")]
			get {
				// The result comes back as a JNI boolean converted to bool, so there is no
				// reference to release.
				return _members.StaticMethods.InvokeBooleanMethod ("isStarted.()Z", null);
			}
		}

		public static unsafe global::Com.Bugsnag.Android.LastRunInfo LastRunInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getLastRunInfo' and count(parameter)=0]"
			[Register ("getLastRunInfo", "()Lcom/bugsnag/android/LastRunInfo;", "")]
			get {
				// Same as Client: the returned reference is owned by the LastRunInfo wrapper that
				// GetObject produces, or the result is null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.LastRunInfo> (_members.StaticMethods.InvokeObjectMethod ("getLastRunInfo.()Lcom/bugsnag/android/LastRunInfo;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::Com.Bugsnag.Android.User User {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getUser' and count(parameter)=0]"
			[Register ("getUser", "()Lcom/bugsnag/android/User;", "")]
			get {
				// Same ownership rule as Client and LastRunInfo; the User wrapper takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.User> (_members.StaticMethods.InvokeObjectMethod ("getUser.()Lcom/bugsnag/android/User;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;)V", "")]
		public static unsafe void AddFeatureFlag (string name)
		{
			// Turns name into a Java string local reference, which is freed after the call in the
			// finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.StaticMethods.InvokeVoidMethod ("addFeatureFlag.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void AddFeatureFlag (string name, string variant)
		{
			// Both strings are converted before the try block, and both are deleted in finally
			// once the Java call has returned or thrown.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_variant = JNIEnv.NewString (variant);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_variant);
				// Slot 0 holds name and slot 1 holds variant, in the order of the (String, String)
				// signature; swapping them would send the variant as the flag name.
				_members.StaticMethods.InvokeVoidMethod ("addFeatureFlag.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_variant);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addFeatureFlags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
		[Register ("addFeatureFlags", "(Ljava/lang/Iterable;)V", "")]
		public static unsafe void AddFeatureFlags (global::Java.Lang.IIterable featureFlags)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The parameter is an interface, so it is cast to Java.Lang.Object to read its JNI
				// handle; an implementation that does not derive from Java.Lang.Object makes this
				// cast throw InvalidCastException before any Java call. A null argument is sent as
				// IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (featureFlags == null ? IntPtr.Zero : ((global::Java.Lang.Object) featureFlags).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addFeatureFlags.(Ljava/lang/Iterable;)V", __args);
			} finally {
				// KeepAlive keeps the managed wrapper reachable until the Java call has finished.
				// Without it, the collector could finalize the wrapper after its handle was read,
				// releasing the reference while Java is still using it.
				GC.KeepAlive (featureFlags);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addMetadata' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
		[Register ("addMetadata", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public static unsafe void AddMetadata (string section, string key, global::Java.Lang.Object value)
		{
			// Section and key get new local references, so both are deleted in finally; value
			// already has a handle and only needs KeepAlive.
			IntPtr native_section = JNIEnv.NewString (section);
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				// Unlike section and key, value is passed by its existing handle, so no new
				// reference is created and none is deleted for it below.
				__args [2] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// The signature (String, String, Object)V means the third slot may hold any Java
				// object handle, or IntPtr.Zero for null.
				_members.StaticMethods.InvokeVoidMethod ("addMetadata.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("addMetadata", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void AddMetadata (string section, global::System.Collections.Generic.IDictionary<string, object> value)
		{
			IntPtr native_section = JNIEnv.NewString (section);
			// ToLocalJniHandle turns the managed dictionary into a local reference to a
			// java.util.Map that the Java method can take; that reference is deleted in finally
			// after the call.
			IntPtr native_value = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_value);
				_members.StaticMethods.InvokeVoidMethod ("addMetadata.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				// Deletes the Map reference made above. KeepAlive then holds the managed
				// dictionary reachable until the call has returned.
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addOnBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnBreadcrumbCallback']]"
		[Register ("addOnBreadcrumb", "(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", "")]
		public static unsafe void AddOnBreadcrumb (global::Com.Bugsnag.Android.IOnBreadcrumbCallback onBreadcrumb)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshalling as AddFeatureFlags. AddOnBreadcrumb and RemoveOnBreadcrumb
				// handle their argument identically, so passing the same wrapper to both sends the
				// same Java object handle each time.
				__args [0] = new JniArgumentValue (onBreadcrumb == null ? IntPtr.Zero : ((global::Java.Lang.Object) onBreadcrumb).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addOnBreadcrumb.(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", __args);
			} finally {
				GC.KeepAlive (onBreadcrumb);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addOnError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnErrorCallback']]"
		[Register ("addOnError", "(Lcom/bugsnag/android/OnErrorCallback;)V", "")]
		public static unsafe void AddOnError (global::Com.Bugsnag.Android.IOnErrorCallback onError)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Error callbacks use the same interface-to-handle cast, so an implementation not
				// derived from Java.Lang.Object throws before reaching Java.
				__args [0] = new JniArgumentValue (onError == null ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addOnError.(Lcom/bugsnag/android/OnErrorCallback;)V", __args);
			} finally {
				GC.KeepAlive (onError);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='addOnSession' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSessionCallback']]"
		[Register ("addOnSession", "(Lcom/bugsnag/android/OnSessionCallback;)V", "")]
		public static unsafe void AddOnSession (global::Com.Bugsnag.Android.IOnSessionCallback onSession)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Session callbacks follow the same rule: the handle of the wrapper is passed, and
				// null is sent as Java null.
				__args [0] = new JniArgumentValue (onSession == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSession).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addOnSession.(Lcom/bugsnag/android/OnSessionCallback;)V", __args);
			} finally {
				GC.KeepAlive (onSession);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='clearFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearFeatureFlag", "(Ljava/lang/String;)V", "")]
		public static unsafe void ClearFeatureFlag (string name)
		{
			// The flag name becomes a local string reference that is released in finally, whatever
			// the Java call does.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.StaticMethods.InvokeVoidMethod ("clearFeatureFlag.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='clearFeatureFlags' and count(parameter)=0]"
		[Register ("clearFeatureFlags", "()V", "")]
		public static unsafe void ClearFeatureFlags ()
		{
			// Takes no arguments, so null is passed in place of an argument array.
			_members.StaticMethods.InvokeVoidMethod ("clearFeatureFlags.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='clearMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearMetadata", "(Ljava/lang/String;)V", "")]
		public static unsafe void ClearMetadata (string section)
		{
			// Clears by section only; the two-argument overload below narrows the call to one key
			// within the section.
			IntPtr native_section = JNIEnv.NewString (section);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_section);
				_members.StaticMethods.InvokeVoidMethod ("clearMetadata.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='clearMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("clearMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ClearMetadata (string section, string key)
		{
			// Section goes in slot 0 and key in slot 1, matching the (String, String)V signature;
			// both references are deleted after the call.
			IntPtr native_section = JNIEnv.NewString (section);
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				_members.StaticMethods.InvokeVoidMethod ("clearMetadata.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMetadata", "(Ljava/lang/String;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> GetMetadata (string section)
		{
			IntPtr native_section = JNIEnv.NewString (section);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_section);
				// InvokeObjectMethod returns a JniObjectReference to the Map; only its Handle is
				// passed on.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMetadata.(Ljava/lang/String;)Ljava/util/Map;", __args);
				// With TransferLocalRef, the JavaDictionary wrapper owns the returned reference.
				// The ! only silences the compiler's nullable warning and adds no runtime check.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='getMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getMetadata", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object GetMetadata (string section, string key)
		{
			IntPtr native_section = JNIEnv.NewString (section);
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMetadata.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;", __args);
				// The value is wrapped as a plain Java.Lang.Object whatever its Java class, so
				// callers cast or convert it to the type they expect.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='leaveBreadcrumb' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("leaveBreadcrumb", "(Ljava/lang/String;)V", "")]
		public static unsafe void LeaveBreadcrumb (string message)
		{
			// The single-message overload passes one string reference and frees it after the call.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod ("leaveBreadcrumb.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='leaveBreadcrumb' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[3][@type='com.bugsnag.android.BreadcrumbType']]"
		[Register ("leaveBreadcrumb", "(Ljava/lang/String;Ljava/util/Map;Lcom/bugsnag/android/BreadcrumbType;)V", "")]
		public static unsafe void LeaveBreadcrumb (string message, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> metadata, global::Com.Bugsnag.Android.BreadcrumbType type)
		{
			IntPtr native_message = JNIEnv.NewString (message);
			// The metadata dictionary becomes a java.util.Map local reference, deleted in finally
			// like the message string.
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_metadata);
				// type is a Java-backed BreadcrumbType object, so its handle is passed as is, and
				// IntPtr.Zero is sent for null.
				__args [2] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				_members.StaticMethods.InvokeVoidMethod ("leaveBreadcrumb.(Ljava/lang/String;Ljava/util/Map;Lcom/bugsnag/android/BreadcrumbType;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_metadata);
				GC.KeepAlive (metadata);
				// metadata and type are kept reachable until the call returns; message needs no
				// KeepAlive because only its new local reference is used.
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='markLaunchCompleted' and count(parameter)=0]"
		[Register ("markLaunchCompleted", "()V", "")]
		public static unsafe void MarkLaunchCompleted ()
		{
			// Takes no arguments and returns nothing, so the call reduces to the key lookup and
			// invoke.
			_members.StaticMethods.InvokeVoidMethod ("markLaunchCompleted.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='notify' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("notify", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void Notify (global::Java.Lang.Throwable exception)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Throwable already derives from Java.Lang.Object, so its Handle is read without a
				// cast; a null exception is sent as Java null.
				__args [0] = new JniArgumentValue (exception == null ? IntPtr.Zero : exception.Handle);
				_members.StaticMethods.InvokeVoidMethod ("notify.(Ljava/lang/Throwable;)V", __args);
			} finally {
				GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='notify' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='com.bugsnag.android.OnErrorCallback']]"
		[Register ("notify", "(Ljava/lang/Throwable;Lcom/bugsnag/android/OnErrorCallback;)V", "")]
		public static unsafe void Notify (global::Java.Lang.Throwable exception, global::Com.Bugsnag.Android.IOnErrorCallback onError)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (exception == null ? IntPtr.Zero : exception.Handle);
				// The exception is slot 0 and the callback slot 1, matching the (Throwable,
				// OnErrorCallback) signature. Both are kept alive in finally because only their
				// existing handles are passed.
				__args [1] = new JniArgumentValue (onError == null ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
				_members.StaticMethods.InvokeVoidMethod ("notify.(Ljava/lang/Throwable;Lcom/bugsnag/android/OnErrorCallback;)V", __args);
			} finally {
				GC.KeepAlive (exception);
				GC.KeepAlive (onError);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='pauseSession' and count(parameter)=0]"
		[Register ("pauseSession", "()V", "")]
		public static unsafe void PauseSession ()
		{
			// Takes no arguments and has a void result; compare ResumeSession, whose signature ()Z
			// returns a boolean.
			_members.StaticMethods.InvokeVoidMethod ("pauseSession.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='removeOnBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnBreadcrumbCallback']]"
		[Register ("removeOnBreadcrumb", "(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", "")]
		public static unsafe void RemoveOnBreadcrumb (global::Com.Bugsnag.Android.IOnBreadcrumbCallback onBreadcrumb)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onBreadcrumb == null ? IntPtr.Zero : ((global::Java.Lang.Object) onBreadcrumb).Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeOnBreadcrumb.(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", __args);
			} finally {
				GC.KeepAlive (onBreadcrumb);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='removeOnError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnErrorCallback']]"
		[Register ("removeOnError", "(Lcom/bugsnag/android/OnErrorCallback;)V", "")]
		public static unsafe void RemoveOnError (global::Com.Bugsnag.Android.IOnErrorCallback onError)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Marshals the argument exactly as AddOnError does, so the same wrapper yields the
				// same handle.
				__args [0] = new JniArgumentValue (onError == null ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeOnError.(Lcom/bugsnag/android/OnErrorCallback;)V", __args);
			} finally {
				GC.KeepAlive (onError);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='removeOnSession' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSessionCallback']]"
		[Register ("removeOnSession", "(Lcom/bugsnag/android/OnSessionCallback;)V", "")]
		public static unsafe void RemoveOnSession (global::Com.Bugsnag.Android.IOnSessionCallback onSession)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Marshals the argument exactly as AddOnSession does, with the same
				// InvalidCastException rule for non-Java implementations.
				__args [0] = new JniArgumentValue (onSession == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSession).Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeOnSession.(Lcom/bugsnag/android/OnSessionCallback;)V", __args);
			} finally {
				GC.KeepAlive (onSession);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='resumeSession' and count(parameter)=0]"
		[Register ("resumeSession", "()Z", "")]
		public static unsafe bool ResumeSession ()
		{
			// Returns the Java boolean result unchanged, with no reference to release.
			return _members.StaticMethods.InvokeBooleanMethod ("resumeSession.()Z", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='setUser' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("setUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetUser (string id, string email, string name)
		{
			// Three local string references are created in the order id, email, name and placed in
			// the argument array in that same order. All three are deleted in finally after the
			// call.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_email = JNIEnv.NewString (email);
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_email);
				__args [2] = new JniArgumentValue (native_name);
				_members.StaticMethods.InvokeVoidMethod ("setUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_email);
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='start' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("start", "(Landroid/content/Context;)Lcom/bugsnag/android/Client;", "")]
		public static unsafe global::Com.Bugsnag.Android.Client Start (global::Android.Content.Context androidContext)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context is passed by its existing handle; KeepAlive in finally keeps its
				// wrapper alive through the call.
				__args [0] = new JniArgumentValue (androidContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) androidContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("start.(Landroid/content/Context;)Lcom/bugsnag/android/Client;", __args);
				// GetObject takes over the returned Client reference through TransferLocalRef. The
				// ! adds no null check.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (androidContext);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='start' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.bugsnag.android.Configuration']]"
		[Register ("start", "(Landroid/content/Context;Lcom/bugsnag/android/Configuration;)Lcom/bugsnag/android/Client;", "")]
		public static unsafe global::Com.Bugsnag.Android.Client Start (global::Android.Content.Context androidContext, global::Com.Bugsnag.Android.Configuration config)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (androidContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) androidContext).Handle);
				// config is a Java-backed object passed by handle in slot 1, after the Context, as
				// in the (Context, Configuration) signature.
				__args [1] = new JniArgumentValue (config == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("start.(Landroid/content/Context;Lcom/bugsnag/android/Configuration;)Lcom/bugsnag/android/Client;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (androidContext);
				GC.KeepAlive (config);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='start' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("start", "(Landroid/content/Context;Ljava/lang/String;)Lcom/bugsnag/android/Client;", "")]
		public static unsafe global::Com.Bugsnag.Android.Client Start (global::Android.Content.Context androidContext, string apiKey)
		{
			// Only apiKey needs a new local reference here; androidContext is passed by its own
			// handle.
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (androidContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) androidContext).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("start.(Landroid/content/Context;Ljava/lang/String;)Lcom/bugsnag/android/Client;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes the key's local reference; androidContext was passed by handle, so it
				// needs only KeepAlive.
				JNIEnv.DeleteLocalRef (native_apiKey);
				GC.KeepAlive (androidContext);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Bugsnag']/method[@name='startSession' and count(parameter)=0]"
		[Register ("startSession", "()V", "")]
		public static unsafe void StartSession ()
		{
			// Takes no arguments and has a void result; no references are created or released.
			_members.StaticMethods.InvokeVoidMethod ("startSession.()V", null);
		}

	}
}

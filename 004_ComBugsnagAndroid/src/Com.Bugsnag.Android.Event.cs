/*
 * Exposes the Java com.bugsnag.android.Event class to managed code and lets managed subclasses
 * override its members so that Java callers reach them. Calls from C# go through the shared
 * _members table: each property or method builds a JNI argument array, calls the Java method by
 * its name and signature string, then wraps the returned reference and releases any temporary
 * local references. Calls from Java to an overridden member go the other way. The runtime asks for
 * the handler named in the member's Register attribute, which lazily builds a delegate to an n_
 * method. That method finds the managed peer and calls the virtual member. Both directions depend
 * on the name, signature and handler strings matching exactly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']"
	[global::Android.Runtime.Register ("com/bugsnag/android/Event", DoNotGenerateAcw=true)]
	public class Event : global::Java.Lang.Object, global::Com.Bugsnag.Android.JsonStream.IStreamable {
		/// <summary>
		/// Shared lookup table for the Java class and its method IDs, keyed by the "name.signature"
		/// strings each member passes. Every call in this class goes through it, so the class path
		/// here must name the Java class exactly or every lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Event", typeof (Event));

		/// <summary>
		/// Raw JNI class handle of com/bugsnag/android/Event, taken from the cached peer type, so
		/// repeated reads do not look the class up again. The new modifier hides the base class's
		/// member of the same name so that code using this type gets this class rather than the
		/// base Java object class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own member table so that calls resolve method IDs against the Event
		/// Java class and not against a base or derived binding's table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class on which non-virtual calls are made. It pairs with ThresholdType so that
		/// a managed subclass calling a base member does not bounce back into its own override
		/// through Java.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that marks the boundary between this binding and any managed subclass. The
		/// runtime compares the instance's actual type against it to choose between virtual and
		/// non-virtual dispatch on the Java side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one. The transfer value decides
		/// whether this wrapper takes over the given reference or only borrows it, so passing the
		/// wrong ownership either leaks the reference or frees one still in use elsewhere.
		/// </summary>
		protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached native callback for getApiKey, stays null until the runtime first asks for it,
		/// and then is reused for every later registration.
		/// </summary>
		static Delegate? cb_getApiKey;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the Register attribute on the ApiKey getter, so renaming this method
		/// breaks registration for managed subclasses that override ApiKey. The cast to
		/// _JniMarshal_PP_L fixes the native shape: env and this pointers, no arguments, and a
		/// reference returned.
		/// </summary>
		static Delegate GetGetApiKeyHandler ()
		{
			// Lazy creation with no lock: two threads arriving together may each build a delegate,
			// and the last write wins.
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApiKey);
			return cb_getApiKey;
		}

		/// <summary>
		/// Entry point that Java reaches when a managed subclass overrides ApiKey. It runs the
		/// managed getter and returns a new Java string to the caller.
		/// </summary>
		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the calling Java frame, and the
			// wrapper must not release it.
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The new local string reference becomes the JNI return value, so it is handed to Java
			// and not deleted here.
			return JNIEnv.NewString (__this.ApiKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached native callback for setApiKey, created on first request like the getter's.
		/// </summary>
		static Delegate? cb_setApiKey_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Shape _JniMarshal_PPL_V: env and this pointers, one reference argument, and a void
		/// return, matching "(Ljava/lang/String;)V".
		/// </summary>
		static Delegate GetSetApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_setApiKey_Ljava_lang_String_ == null)
				cb_setApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetApiKey_Ljava_lang_String_);
			return cb_setApiKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge for setApiKey: it converts the incoming Java string and assigns
		/// it through the virtual setter so that an override sees the value.
		/// </summary>
		static void n_SetApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_apiKey)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference is owned by the Java caller, hence DoNotTransfer; the managed
			// string is read from it without releasing it.
			string? apiKey = JNIEnv.GetString (native_apiKey, JniHandleOwnership.DoNotTransfer)!;
			__this.ApiKey = apiKey;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getApiKey' and count(parameter)=0]"
		public virtual unsafe string? ApiKey {
			// Links the getter to the Java method getApiKey with signature "()Ljava/lang/String;"
			// (no parameters, returns String) and names the handler that supplies the native
			// callback for overrides.
			[Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				// The id is the Java method name, a dot, then the JNI signature, and _members uses
				// it as the cache key, so the text must match the Java declaration exactly.
				const string __id = "getApiKey.()Ljava/lang/String;";
				// Virtual invocation means that a Java subclass's override of getApiKey runs. A
				// null argument array is used because the method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the conversion take ownership of the returned local
				// reference and release it once the managed string exists.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setApiKey", "(Ljava/lang/String;)V", "GetSetApiKey_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string as a local reference; it must exist before the call and is
				// freed in the finally block whether or not the call throws.
				var native_apiKey = JNIEnv.NewString (value);
				const string __id = "setApiKey.(Ljava/lang/String;)V";
				try {
					// Arguments live in a stack buffer sized to the parameter count (one here), so
					// no heap allocation is made per call; the buffer holds only raw handles.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_apiKey);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference matters when the setter runs in a long
					// native-called loop, where unreleased local references pile up in the JNI
					// frame.
					JNIEnv.DeleteLocalRef (native_apiKey);
				}
			}
		}

		/// <summary>
		/// Cached native callback for getApp; App has no setter, so only this read path exists for
		/// overrides.
		/// </summary>
		static Delegate? cb_getApp;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime by name from the getter's Register attribute and built once on
		/// first use.
		/// </summary>
		static Delegate GetGetAppHandler ()
		{
			if (cb_getApp == null)
				cb_getApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApp);
			return cb_getApp;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides App; it hands back a fresh local
		/// reference to the managed result.
		/// </summary>
		static IntPtr n_GetApp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed wrapper into a new local reference for the JNI
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.App);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getApp' and count(parameter)=0]"
		public virtual unsafe global::Com.Bugsnag.Android.AppWithState? App {
			// Maps App to getApp returning com/bugsnag/android/AppWithState; the handler name
			// string must match GetGetAppHandler.
			[Register ("getApp", "()Lcom/bugsnag/android/AppWithState;", "GetGetAppHandler")]
			get {
				const string __id = "getApp.()Lcom/bugsnag/android/AppWithState;";
				// Object-returning virtual call; the raw result is a local reference held in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Without a null-forgiving operator the result can be null, matching the nullable
				// property type, when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.AppWithState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for getBreadcrumbs, built on first request.
		/// </summary>
		static Delegate? cb_getBreadcrumbs;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern; the delegate shape _JniMarshal_PP_L returns a single reference, here
		/// the Java List.
		/// </summary>
		static Delegate GetGetBreadcrumbsHandler ()
		{
			if (cb_getBreadcrumbs == null)
				cb_getBreadcrumbs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBreadcrumbs);
			return cb_getBreadcrumbs;
		}

		/// <summary>
		/// Java-to-managed path for getBreadcrumbs overrides: it gets the managed list from the
		/// override and returns it to Java as a List reference.
		/// </summary>
		static IntPtr n_GetBreadcrumbs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<Breadcrumb>.ToLocalJniHandle produces a java.util.List local reference from
			// the managed IList so that the Java caller receives a real List.
			return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Breadcrumb>.ToLocalJniHandle (__this.Breadcrumbs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getBreadcrumbs' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Breadcrumb>? Breadcrumbs {
			// The JNI signature "()Ljava/util/List;" carries no element type, so the Breadcrumb
			// element type exists only on the managed side.
			[Register ("getBreadcrumbs", "()Ljava/util/List;", "GetGetBreadcrumbsHandler")]
			get {
				const string __id = "getBreadcrumbs.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned List as an IList<Breadcrumb> and takes the
				// local reference through TransferLocalRef.
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Breadcrumb>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for getContext, used only when a managed subclass overrides
		/// Context.
		/// </summary>
		static Delegate? cb_getContext;
#pragma warning disable 0169
		/// <summary>
		/// Created once per process on first request; the handler name is referenced from the
		/// Context getter's Register attribute.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Returns the override's Context value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The new local string reference is returned to Java, which owns it from then on.
			return JNIEnv.NewString (__this.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached native callback for setContext.
		/// </summary>
		static Delegate? cb_setContext_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape matches setContext's single String parameter and void return.
		/// </summary>
		static Delegate GetSetContext_Ljava_lang_String_Handler ()
		{
			if (cb_setContext_Ljava_lang_String_ == null)
				cb_setContext_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContext_Ljava_lang_String_);
			return cb_setContext_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges a Java setContext call into the managed virtual setter.
		/// </summary>
		static void n_SetContext_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string without taking ownership, since the Java caller still owns the
			// argument reference.
			string? context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.Context = context;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getContext' and count(parameter)=0]"
		public virtual unsafe string? Context {
			// The getter and setter each carry their own Register attribute, so the Java
			// getContext and setContext map separately and each has its own handler.
			[Register ("getContext", "()Ljava/lang/String;", "GetGetContextHandler")]
			get {
				const string __id = "getContext.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned string reference is released after conversion because of
				// TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setContext", "(Ljava/lang/String;)V", "GetSetContext_Ljava_lang_String_Handler")]
			set {
				// Local reference created for the argument and freed in the finally block below.
				var native_context = JNIEnv.NewString (value);
				const string __id = "setContext.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_context);
					// Virtual dispatch lets a Java-side override of setContext take effect.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released even if setContext throws, which keeps the local reference table
					// from growing on repeated failures.
					JNIEnv.DeleteLocalRef (native_context);
				}
			}
		}

		/// <summary>
		/// Cached native callback for getDevice; Device is read-only here.
		/// </summary>
		static Delegate? cb_getDevice;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily from n_GetDevice with the zero-argument, reference-returning shape.
		/// </summary>
		static Delegate GetGetDeviceHandler ()
		{
			if (cb_getDevice == null)
				cb_getDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDevice);
			return cb_getDevice;
		}

		/// <summary>
		/// Java-facing bridge for overrides of Device, returning the managed result as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed DeviceWithState wrapper into a local reference that becomes the
			// JNI return value.
			return JNIEnv.ToLocalJniHandle (__this.Device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getDevice' and count(parameter)=0]"
		public virtual unsafe global::Com.Bugsnag.Android.DeviceWithState? Device {
			// Signature "()Lcom/bugsnag/android/DeviceWithState;": no parameters, returns a
			// DeviceWithState object.
			[Register ("getDevice", "()Lcom/bugsnag/android/DeviceWithState;", "GetGetDeviceHandler")]
			get {
				const string __id = "getDevice.()Lcom/bugsnag/android/DeviceWithState;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Null from Java yields null here, as the nullable property type allows.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.DeviceWithState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for getErrors.
		/// </summary>
		static Delegate? cb_getErrors;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate that routes Java's getErrors into the managed Errors getter
		/// for overriding subclasses.
		/// </summary>
		static Delegate GetGetErrorsHandler ()
		{
			if (cb_getErrors == null)
				cb_getErrors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrors);
			return cb_getErrors;
		}

		/// <summary>
		/// Returns the override's error list to Java as a List reference.
		/// </summary>
		static IntPtr n_GetErrors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed IList<Error> into a java.util.List local reference for the return
			// value.
			return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Error>.ToLocalJniHandle (__this.Errors);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getErrors' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Error>? Errors {
			// Errors has no setter; changes to the error list go through AddError or through the
			// list returned here.
			[Register ("getErrors", "()Ljava/util/List;", "GetGetErrorsHandler")]
			get {
				const string __id = "getErrors.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java List as IList<Error> and takes over the local reference.
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Error>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for getFeatureFlags.
		/// </summary>
		static Delegate? cb_getFeatureFlags;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern with the zero-argument, reference-returning shape.
		/// </summary>
		static Delegate GetGetFeatureFlagsHandler ()
		{
			if (cb_getFeatureFlags == null)
				cb_getFeatureFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeatureFlags);
			return cb_getFeatureFlags;
		}

		/// <summary>
		/// Hands the override's feature flag list back to Java.
		/// </summary>
		static IntPtr n_GetFeatureFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IList<FeatureFlag> to a Java List local reference.
			return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.FeatureFlag>.ToLocalJniHandle (__this.FeatureFlags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getFeatureFlags' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.FeatureFlag>? FeatureFlags {
			// The read-only FeatureFlags view pairs with AddFeatureFlag, AddFeatureFlags,
			// ClearFeatureFlag and ClearFeatureFlags, which change the flags through Java.
			[Register ("getFeatureFlags", "()Ljava/util/List;", "GetGetFeatureFlagsHandler")]
			get {
				const string __id = "getFeatureFlags.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java List; ownership of its local reference passes to the
				// wrapper.
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.FeatureFlag>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for getGroupingHash.
		/// </summary>
		static Delegate? cb_getGroupingHash;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and reused after.
		/// </summary>
		static Delegate GetGetGroupingHashHandler ()
		{
			if (cb_getGroupingHash == null)
				cb_getGroupingHash = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupingHash);
			return cb_getGroupingHash;
		}

		/// <summary>
		/// Bridges Java getGroupingHash calls into an overriding managed getter.
		/// </summary>
		static IntPtr n_GetGroupingHash (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returned string reference goes to the Java caller.
			return JNIEnv.NewString (__this.GroupingHash);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached native callback for setGroupingHash.
		/// </summary>
		static Delegate? cb_setGroupingHash_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Shape _JniMarshal_PPL_V for one String argument and a void return.
		/// </summary>
		static Delegate GetSetGroupingHash_Ljava_lang_String_Handler ()
		{
			if (cb_setGroupingHash_Ljava_lang_String_ == null)
				cb_setGroupingHash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupingHash_Ljava_lang_String_);
			return cb_setGroupingHash_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs the managed GroupingHash setter when Java calls setGroupingHash on an overriding
		/// subclass.
		/// </summary>
		static void n_SetGroupingHash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groupingHash)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrowed argument reference; only the managed copy of the text is kept.
			string? groupingHash = JNIEnv.GetString (native_groupingHash, JniHandleOwnership.DoNotTransfer)!;
			__this.GroupingHash = groupingHash;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getGroupingHash' and count(parameter)=0]"
		public virtual unsafe string? GroupingHash {
			// Paired Register attributes map getGroupingHash and setGroupingHash to this one
			// property.
			[Register ("getGroupingHash", "()Ljava/lang/String;", "GetGetGroupingHashHandler")]
			get {
				const string __id = "getGroupingHash.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts and releases the returned string reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setGroupingHash", "(Ljava/lang/String;)V", "GetSetGroupingHash_Ljava_lang_String_Handler")]
			set {
				// The setter follows the same create, call and delete order as ApiKey and Context:
				// the Java string exists only for the call's duration.
				var native_groupingHash = JNIEnv.NewString (value);
				const string __id = "setGroupingHash.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_groupingHash);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally so that exceptions from setGroupingHash do not leak the
					// local reference.
					JNIEnv.DeleteLocalRef (native_groupingHash);
				}
			}
		}

		/// <summary>
		/// Cached native callback for getOriginalError.
		/// </summary>
		static Delegate? cb_getOriginalError;
#pragma warning disable 0169
		/// <summary>
		/// Lazily built from n_GetOriginalError.
		/// </summary>
		static Delegate GetGetOriginalErrorHandler ()
		{
			if (cb_getOriginalError == null)
				cb_getOriginalError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginalError);
			return cb_getOriginalError;
		}

		/// <summary>
		/// Returns the override's Throwable to Java as a local reference.
		/// </summary>
		static IntPtr n_GetOriginalError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Throwable wrapper into a JNI return reference.
			return JNIEnv.ToLocalJniHandle (__this.OriginalError);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getOriginalError' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Throwable OriginalError {
			// The property is declared non-nullable, yet the getter has no null-forgiving
			// operator, so a null Java result still reaches callers as null.
			[Register ("getOriginalError", "()Ljava/lang/Throwable;", "GetGetOriginalErrorHandler")]
			get {
				const string __id = "getOriginalError.()Ljava/lang/Throwable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Throwable reference and releases the local reference through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for getSeverity.
		/// </summary>
		static Delegate? cb_getSeverity;
#pragma warning disable 0169
		/// <summary>
		/// Built from n_GetSeverity on first request.
		/// </summary>
		static Delegate GetGetSeverityHandler ()
		{
			if (cb_getSeverity == null)
				cb_getSeverity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSeverity);
			return cb_getSeverity;
		}

		/// <summary>
		/// Java-facing bridge for overrides of Severity.
		/// </summary>
		static IntPtr n_GetSeverity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Severity is a Java object, not a primitive, so it goes back as a reference.
			return JNIEnv.ToLocalJniHandle (__this.Severity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached native callback for setSeverity.
		/// </summary>
		static Delegate? cb_setSeverity_Lcom_bugsnag_android_Severity_;
#pragma warning disable 0169
		/// <summary>
		/// One reference parameter (Severity) and a void return give the _JniMarshal_PPL_V shape.
		/// </summary>
		static Delegate GetSetSeverity_Lcom_bugsnag_android_Severity_Handler ()
		{
			if (cb_setSeverity_Lcom_bugsnag_android_Severity_ == null)
				cb_setSeverity_Lcom_bugsnag_android_Severity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSeverity_Lcom_bugsnag_android_Severity_);
			return cb_setSeverity_Lcom_bugsnag_android_Severity_;
		}

		/// <summary>
		/// Routes Java setSeverity calls into the managed Severity setter.
		/// </summary>
		static void n_SetSeverity_Lcom_bugsnag_android_Severity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_severity)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates the managed wrapper for the borrowed Severity reference without
			// taking ownership.
			global::Com.Bugsnag.Android.Severity? severity = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (native_severity, JniHandleOwnership.DoNotTransfer)!;
			__this.Severity = severity;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getSeverity' and count(parameter)=0]"
		public virtual unsafe global::Com.Bugsnag.Android.Severity Severity {
			// Maps Severity to getSeverity and setSeverity on the Java class.
			[Register ("getSeverity", "()Lcom/bugsnag/android/Severity;", "GetGetSeverityHandler")]
			get {
				const string __id = "getSeverity.()Lcom/bugsnag/android/Severity;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The null-forgiving operator matches the non-nullable property type; a null from
				// Java would still pass through unchecked.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setSeverity", "(Lcom/bugsnag/android/Severity;)V", "GetSetSeverity_Lcom_bugsnag_android_Severity_Handler")]
			set {
				// No local reference is made for the argument: the existing wrapper's handle is
				// passed directly.
				const string __id = "setSeverity.(Lcom/bugsnag/android/Severity;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// JniArgumentValue built from the wrapper stores only its raw handle, so the
					// wrapper itself must stay reachable during the call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive stops the garbage collector from finalizing the wrapper, and
					// freeing its Java reference, while Java is still using the handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached native callback for getThreads.
		/// </summary>
		static Delegate? cb_getThreads;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate for the read-only Threads property.
		/// </summary>
		static Delegate GetGetThreadsHandler ()
		{
			if (cb_getThreads == null)
				cb_getThreads = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThreads);
			return cb_getThreads;
		}

		/// <summary>
		/// Returns an overriding subclass's thread list to Java.
		/// </summary>
		static IntPtr n_GetThreads (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IList<Thread> to a Java List local reference.
			return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Thread>.ToLocalJniHandle (__this.Threads);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getThreads' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Thread>? Threads {
			// Thread here is the bound Java type in this namespace, not System.Threading.Thread.
			[Register ("getThreads", "()Ljava/util/List;", "GetGetThreadsHandler")]
			get {
				const string __id = "getThreads.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java List as IList<Thread> and takes its local reference.
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Thread>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for isUnhandled.
		/// </summary>
		static Delegate? cb_isUnhandled;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_Z returns a JNI boolean (Z) with no arguments, matching "()Z".
		/// </summary>
		static Delegate GetIsUnhandledHandler ()
		{
			if (cb_isUnhandled == null)
				cb_isUnhandled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnhandled);
			return cb_isUnhandled;
		}

		/// <summary>
		/// Primitive return, so the bool goes straight back to Java with no reference to create.
		/// </summary>
		static bool n_IsUnhandled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Unhandled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached native callback for setUnhandled; the _Z suffix reflects the single boolean
		/// parameter.
		/// </summary>
		static Delegate? cb_setUnhandled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Shape _JniMarshal_PPZ_V: env, this, one boolean, void return.
		/// </summary>
		static Delegate GetSetUnhandled_ZHandler ()
		{
			if (cb_setUnhandled_Z == null)
				cb_setUnhandled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUnhandled_Z);
			return cb_setUnhandled_Z;
		}

		/// <summary>
		/// The boolean arrives by value, so no conversion or ownership step is needed before
		/// calling the setter.
		/// </summary>
		static void n_SetUnhandled_Z (IntPtr jnienv, IntPtr native__this, bool unhandled)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unhandled = unhandled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='isUnhandled' and count(parameter)=0]"
		public virtual unsafe bool Unhandled {
			// The getter maps to isUnhandled rather than getUnhandled, following the Java boolean
			// naming; the id below must use that name.
			[Register ("isUnhandled", "()Z", "GetIsUnhandledHandler")]
			get {
				const string __id = "isUnhandled.()Z";
				// InvokeVirtualBooleanMethod returns the primitive directly, so there is no result
				// reference to release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setUnhandled", "(Z)V", "GetSetUnhandled_ZHandler")]
			set {
				const string __id = "setUnhandled.(Z)V";
				// No try/finally is needed because a bool argument creates no reference to free or
				// object to keep alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached native callback for getUser.
		/// </summary>
		static Delegate? cb_getUser;
#pragma warning disable 0169
		/// <summary>
		/// Built from n_GetUser on first request.
		/// </summary>
		static Delegate GetGetUserHandler ()
		{
			if (cb_getUser == null)
				cb_getUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUser);
			return cb_getUser;
		}

		/// <summary>
		/// Bridges Java getUser into an overriding managed User getter.
		/// </summary>
		static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed User wrapper into a local reference for the return.
			return JNIEnv.ToLocalJniHandle (__this.User);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getUser' and count(parameter)=0]"
		public virtual unsafe global::Com.Bugsnag.Android.User? User {
			// User is read-only here; it changes through SetUser with separate id, email and name
			// strings.
			[Register ("getUser", "()Lcom/bugsnag/android/User;", "GetGetUserHandler")]
			get {
				const string __id = "getUser.()Lcom/bugsnag/android/User;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Null from Java stays null, which the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.User> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached native callback for the two-String overload of addError.
		/// </summary>
		static Delegate? cb_addError_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_L: env, this, two references in (errorClass, errorMessage), one
		/// reference out (the new Error).
		/// </summary>
		static Delegate GetAddError_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addError_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addError_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddError_Ljava_lang_String_Ljava_lang_String_);
			return cb_addError_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-facing bridge for this overload: it converts both strings, calls the managed
		/// AddError and returns the resulting Error.
		/// </summary>
		static IntPtr n_AddError_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorClass, IntPtr native_errorMessage)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? errorClass = JNIEnv.GetString (native_errorClass, JniHandleOwnership.DoNotTransfer)!;
			string? errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer)!;
			// Returns the new Error to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.AddError (errorClass, errorMessage));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addError", "(Ljava/lang/String;Ljava/lang/String;)Lcom/bugsnag/android/Error;", "GetAddError_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Error AddError (string? errorClass, string? errorMessage)
		{
			// Overloads share the Java name addError, so only the signature part of the id
			// separates this two-String form from the three-argument and Throwable forms.
			const string __id = "addError.(Ljava/lang/String;Ljava/lang/String;)Lcom/bugsnag/android/Error;";
			// Two local string references are created in argument order and both are deleted in
			// the finally block.
			var native_errorClass = JNIEnv.NewString (errorClass);
			var native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_errorClass);
				__args [1] = new JniArgumentValue (native_errorMessage);
				// Calls addError virtually with the two handles in declaration order; swapping the
				// slots would swap class and message.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Error and takes its local reference; the null-forgiving
				// operator assumes Java never returns null here.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both references are freed even if addError throws.
				JNIEnv.DeleteLocalRef (native_errorClass);
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}

		/// <summary>
		/// Cached native callback for the three-argument addError that also takes an ErrorType.
		/// </summary>
		static Delegate? cb_addError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_L: three reference arguments and a reference return.
		/// </summary>
		static Delegate GetAddError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_Handler ()
		{
			if (cb_addError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_ == null)
				cb_addError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_AddError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_);
			return cb_addError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_;
		}

		/// <summary>
		/// Converts the two strings and the ErrorType, then calls the managed three-argument
		/// AddError.
		/// </summary>
		static IntPtr n_AddError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorClass, IntPtr native_errorMessage, IntPtr native_errorType)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? errorClass = JNIEnv.GetString (native_errorClass, JniHandleOwnership.DoNotTransfer)!;
			string? errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer)!;
			// Gets the managed ErrorType wrapper for the borrowed reference without taking
			// ownership.
			global::Com.Bugsnag.Android.ErrorType? errorType = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (native_errorType, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddError (errorClass, errorMessage, errorType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.bugsnag.android.ErrorType']]"
		[Register ("addError", "(Ljava/lang/String;Ljava/lang/String;Lcom/bugsnag/android/ErrorType;)Lcom/bugsnag/android/Error;", "GetAddError_Ljava_lang_String_Ljava_lang_String_Lcom_bugsnag_android_ErrorType_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Error AddError (string? errorClass, string? errorMessage, global::Com.Bugsnag.Android.ErrorType? errorType)
		{
			// The signature adds "Lcom/bugsnag/android/ErrorType;" as the third parameter, which
			// selects this overload on the Java side.
			const string __id = "addError.(Ljava/lang/String;Ljava/lang/String;Lcom/bugsnag/android/ErrorType;)Lcom/bugsnag/android/Error;";
			var native_errorClass = JNIEnv.NewString (errorClass);
			var native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_errorClass);
				__args [1] = new JniArgumentValue (native_errorMessage);
				// ErrorType is passed by its wrapper's handle, so it needs no local reference but
				// must be kept alive instead.
				__args [2] = new JniArgumentValue (errorType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Result handling matches the two-argument overload: the Error reference is taken
				// over by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// String references are deleted in the order they were created; order does not
				// matter to JNI but each one must be deleted once.
				JNIEnv.DeleteLocalRef (native_errorClass);
				JNIEnv.DeleteLocalRef (native_errorMessage);
				// Keeps the ErrorType wrapper alive until after the Java call, since only its raw
				// handle was placed in the argument buffer.
				GC.KeepAlive (errorType);
			}
		}

		/// <summary>
		/// Cached native callback for addError(Throwable).
		/// </summary>
		static Delegate? cb_addError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L: one reference in, one reference out.
		/// </summary>
		static Delegate GetAddError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_addError_Ljava_lang_Throwable_ == null)
				cb_addError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddError_Ljava_lang_Throwable_);
			return cb_addError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Bridges Java addError(Throwable) into the managed overload.
		/// </summary>
		static IntPtr n_AddError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed Throwable reference for the managed call.
			global::Java.Lang.Throwable? error = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_error, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddError (error));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("addError", "(Ljava/lang/Throwable;)Lcom/bugsnag/android/Error;", "GetAddError_Ljava_lang_Throwable_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Error AddError (global::Java.Lang.Throwable? error)
		{
			// Signature "(Ljava/lang/Throwable;)..." selects the single-argument overload.
			const string __id = "addError.(Ljava/lang/Throwable;)Lcom/bugsnag/android/Error;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the Throwable wrapper's handle directly; nothing is allocated that would
				// need deleting.
				__args [0] = new JniArgumentValue (error);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The only cleanup is keeping the Throwable wrapper reachable through the call.
				GC.KeepAlive (error);
			}
		}

		/// <summary>
		/// Cached native callback for addFeatureFlag(String).
		/// </summary>
		static Delegate? cb_addFeatureFlag_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// One reference argument and a void return give the _JniMarshal_PPL_V shape.
		/// </summary>
		static Delegate GetAddFeatureFlag_Ljava_lang_String_Handler ()
		{
			if (cb_addFeatureFlag_Ljava_lang_String_ == null)
				cb_addFeatureFlag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeatureFlag_Ljava_lang_String_);
			return cb_addFeatureFlag_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java addFeatureFlag(name) call to the managed single-argument AddFeatureFlag.
		/// </summary>
		static void n_AddFeatureFlag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual overload, so an override in a managed subclass receives the call.
			__this.AddFeatureFlag (name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;)V", "GetAddFeatureFlag_Ljava_lang_String_Handler")]
		public virtual unsafe void AddFeatureFlag (string? name)
		{
			// The one-argument addFeatureFlag carries only a name; the two-argument overload below
			// adds a variant.
			const string __id = "addFeatureFlag.(Ljava/lang/String;)V";
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Void call: no result is returned, so there is nothing to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the name string reference whether or not the call throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached native callback for addFeatureFlag(String, String).
		/// </summary>
		static Delegate? cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_V: two reference arguments and a void return.
		/// </summary>
		static Delegate GetAddFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddFeatureFlag_Ljava_lang_String_Ljava_lang_String_);
			return cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts name and variant and calls the managed two-argument AddFeatureFlag.
		/// </summary>
		static void n_AddFeatureFlag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_variant)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			string? variant = JNIEnv.GetString (native_variant, JniHandleOwnership.DoNotTransfer)!;
			__this.AddFeatureFlag (name, variant);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddFeatureFlag (string? name, string? variant)
		{
			// Two String parameters in the signature separate this overload from the one-argument
			// form with the same Java name.
			const string __id = "addFeatureFlag.(Ljava/lang/String;Ljava/lang/String;)V";
			var native_name = JNIEnv.NewString (name);
			// The variant string gets its own local reference, created after the name and freed
			// with it.
			var native_variant = JNIEnv.NewString (variant);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_variant);
				// Name goes in slot 0 and variant in slot 1, matching the Java parameter order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// Both string references are released in the finally block.
				JNIEnv.DeleteLocalRef (native_variant);
			}
		}

		/// <summary>
		/// Cached native callback for addFeatureFlags(Iterable).
		/// </summary>
		static Delegate? cb_addFeatureFlags_Ljava_lang_Iterable_;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily with the one-reference, void-return shape.
		/// </summary>
		static Delegate GetAddFeatureFlags_Ljava_lang_Iterable_Handler ()
		{
			if (cb_addFeatureFlags_Ljava_lang_Iterable_ == null)
				cb_addFeatureFlags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeatureFlags_Ljava_lang_Iterable_);
			return cb_addFeatureFlags_Ljava_lang_Iterable_;
		}

		/// <summary>
		/// Bridges Java addFeatureFlags into the managed method, passing the Iterable as a
		/// Java.Lang.IIterable wrapper.
		/// </summary>
		static void n_AddFeatureFlags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_featureFlags)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up a managed IIterable view for the borrowed reference.
			global::Java.Lang.IIterable? featureFlags = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_featureFlags, JniHandleOwnership.DoNotTransfer)!;
			__this.AddFeatureFlags (featureFlags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addFeatureFlags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
		[Register ("addFeatureFlags", "(Ljava/lang/Iterable;)V", "GetAddFeatureFlags_Ljava_lang_Iterable_Handler")]
		public virtual unsafe void AddFeatureFlags (global::Java.Lang.IIterable? featureFlags)
		{
			// The parameter type is the interface Java.Lang.IIterable, so its handle has to be
			// read through a cast.
			const string __id = "addFeatureFlags.(Ljava/lang/Iterable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to read its Handle; a null
				// featureFlags yields IntPtr.Zero, so Java receives null rather than the call
				// failing in managed code.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?)featureFlags)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper alive while Java uses the handle taken from it.
				GC.KeepAlive (featureFlags);
			}
		}

		/// <summary>
		/// Cached native callback for addMetadata(String, String, Object).
		/// </summary>
		static Delegate? cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_V: three references in, nothing returned.
		/// </summary>
		static Delegate GetAddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_);
			return cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
		}

		/// <summary>
		/// Forwards Java addMetadata(section, key, value) to the managed three-argument overload.
		/// </summary>
		static void n_AddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// The value is wrapped as a plain Java.Lang.Object, so any Java object can come
			// through.
			global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.AddMetadata (section, key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addMetadata' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
		[Register ("addMetadata", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "GetAddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler")]
		public virtual unsafe void AddMetadata (string? section, string? key, global::Java.Lang.Object? value)
		{
			// Three-argument form sets one key in a section; the two-argument Map form below
			// supplies a whole section's entries at once.
			const string __id = "addMetadata.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V";
			var native_section = JNIEnv.NewString (section);
			// Section and key each get a local string reference; value is passed by its existing
			// handle.
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				// A null value gives IntPtr.Zero, passing Java null as the metadata value.
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object?)value)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
				// Section and key references are freed, and the value wrapper is kept alive until
				// the call returns.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached native callback for addMetadata(String, Map).
		/// </summary>
		static Delegate? cb_addMetadata_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_V: two references in, void return.
		/// </summary>
		static Delegate GetAddMetadata_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_addMetadata_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_addMetadata_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddMetadata_Ljava_lang_String_Ljava_util_Map_);
			return cb_addMetadata_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Converts the section string and the incoming Java Map, then calls the managed Map
		/// overload.
		/// </summary>
		static void n_AddMetadata_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_value)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			// The Java Map is exposed as IDictionary<string, object> through JavaDictionary
			// without taking ownership of the argument reference.
			global::System.Collections.Generic.IDictionary<string, object>? value = global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer)!;
			// Null-forgiving operators satisfy the non-nullable parameters of the managed
			// overload; a null section or map from Java still reaches it.
			__this.AddMetadata (section!, value!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("addMetadata", "(Ljava/lang/String;Ljava/util/Map;)V", "GetAddMetadata_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void AddMetadata (string section, global::System.Collections.Generic.IDictionary<string, object> value)
		{
			// Unlike the other overloads, the parameters here are non-nullable in the managed
			// signature.
			const string __id = "addMetadata.(Ljava/lang/String;Ljava/util/Map;)V";
			var native_section = JNIEnv.NewString (section);
			// JavaDictionary.ToLocalJniHandle produces a java.util.Map local reference for the
			// managed dictionary, which is passed as the second argument.
			var native_value = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_value);
				// Section goes in slot 0 and the Map in slot 1, matching
				// "(Ljava/lang/String;Ljava/util/Map;)V".
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				// The Map local reference is deleted like the string one, since it was created for
				// this call.
				JNIEnv.DeleteLocalRef (native_value);
				// Keeps the managed dictionary reachable until the Java call finishes.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached native callback for addThread(String, String).
		/// </summary>
		static Delegate? cb_addThread_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_L: two string references in, the new Thread reference out.
		/// </summary>
		static Delegate GetAddThread_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addThread_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addThread_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddThread_Ljava_lang_String_Ljava_lang_String_);
			return cb_addThread_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java addThread(id, name) with a string id to the managed overload and returns
		/// the created Thread.
		/// </summary>
		static IntPtr n_AddThread_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_name)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			// Returns the new Thread wrapper to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.AddThread (id, name));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addThread' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addThread", "(Ljava/lang/String;Ljava/lang/String;)Lcom/bugsnag/android/Thread;", "GetAddThread_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Thread AddThread (string? id, string? name)
		{
			// Two overloads share the name addThread; this one takes the id as a String, and the
			// other takes a long.
			const string __id = "addThread.(Ljava/lang/String;Ljava/lang/String;)Lcom/bugsnag/android/Thread;";
			// Id and name are each turned into local string references and released in finally.
			var native_id = JNIEnv.NewString (id);
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned Thread reference; the null-forgiving operator assumes a
				// non-null result.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached native callback for addThread(long, String); the J in the name is JNI's code for
		/// long.
		/// </summary>
		static Delegate? cb_addThread_JLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddThread_JLjava_lang_String_Handler ()
		{
			// _JniMarshal_PPJL_L: env, this, a long, a reference, and a reference return, matching
			// "(JLjava/lang/String;)".
			if (cb_addThread_JLjava_lang_String_ == null)
				cb_addThread_JLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_AddThread_JLjava_lang_String_);
			return cb_addThread_JLjava_lang_String_;
		}

		/// <summary>
		/// The long id arrives by value, so only the name needs converting.
		/// </summary>
		static IntPtr n_AddThread_JLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long id, IntPtr native_name)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddThread (id, name));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='addThread' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
		[Register ("addThread", "(JLjava/lang/String;)Lcom/bugsnag/android/Thread;", "GetAddThread_JLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Thread AddThread (long id, string? name)
		{
			// Only the name needs a Java string; the long id goes straight into the argument
			// buffer.
			const string __id = "addThread.(JLjava/lang/String;)Lcom/bugsnag/android/Thread;";
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// JniArgumentValue(long) stores the value as a JNI jlong; for example, id 42 is
				// passed as 42 with no conversion or reference.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the name reference exists to free.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached native callback for clearFeatureFlag(String).
		/// </summary>
		static Delegate? cb_clearFeatureFlag_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily with the one-reference, void-return shape.
		/// </summary>
		static Delegate GetClearFeatureFlag_Ljava_lang_String_Handler ()
		{
			if (cb_clearFeatureFlag_Ljava_lang_String_ == null)
				cb_clearFeatureFlag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearFeatureFlag_Ljava_lang_String_);
			return cb_clearFeatureFlag_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java clearFeatureFlag(name) to the managed method.
		/// </summary>
		static void n_ClearFeatureFlag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearFeatureFlag (name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='clearFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearFeatureFlag", "(Ljava/lang/String;)V", "GetClearFeatureFlag_Ljava_lang_String_Handler")]
		public virtual unsafe void ClearFeatureFlag (string? name)
		{
			// Removes one flag by name in Java, unlike ClearFeatureFlags, which takes no argument.
			const string __id = "clearFeatureFlag.(Ljava/lang/String;)V";
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the name reference after the call, even on failure.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached native callback for clearFeatureFlags().
		/// </summary>
		static Delegate? cb_clearFeatureFlags;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_V: no arguments and no return value.
		/// </summary>
		static Delegate GetClearFeatureFlagsHandler ()
		{
			if (cb_clearFeatureFlags == null)
				cb_clearFeatureFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearFeatureFlags);
			return cb_clearFeatureFlags;
		}

		/// <summary>
		/// With no arguments to convert, the bridge only resolves the managed peer and calls the
		/// override.
		/// </summary>
		static void n_ClearFeatureFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearFeatureFlags ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='clearFeatureFlags' and count(parameter)=0]"
		[Register ("clearFeatureFlags", "()V", "GetClearFeatureFlagsHandler")]
		public virtual unsafe void ClearFeatureFlags ()
		{
			// No arguments, so a null argument array is passed and no cleanup block is needed.
			const string __id = "clearFeatureFlags.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached native callback for clearMetadata(String).
		/// </summary>
		static Delegate? cb_clearMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request from n_ClearMetadata_Ljava_lang_String_.
		/// </summary>
		static Delegate GetClearMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_clearMetadata_Ljava_lang_String_ == null)
				cb_clearMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearMetadata_Ljava_lang_String_);
			return cb_clearMetadata_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java clearMetadata(section) to the managed one-argument overload.
		/// </summary>
		static void n_ClearMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearMetadata (section);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='clearMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearMetadata", "(Ljava/lang/String;)V", "GetClearMetadata_Ljava_lang_String_Handler")]
		public virtual unsafe void ClearMetadata (string? section)
		{
			// Clears a whole section; the two-argument overload below targets one key within it.
			const string __id = "clearMetadata.(Ljava/lang/String;)V";
			var native_section = JNIEnv.NewString (section);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_section);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the section string reference.
				JNIEnv.DeleteLocalRef (native_section);
			}
		}

		/// <summary>
		/// Cached native callback for clearMetadata(String, String).
		/// </summary>
		static Delegate? cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_V: section and key references in, void return.
		/// </summary>
		static Delegate GetClearMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ClearMetadata_Ljava_lang_String_Ljava_lang_String_);
			return cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts section and key and calls the managed two-argument ClearMetadata.
		/// </summary>
		static void n_ClearMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearMetadata (section, key);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='clearMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("clearMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "GetClearMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ClearMetadata (string? section, string? key)
		{
			// The id's two String parameters select this overload over the one-argument
			// clearMetadata.
			const string __id = "clearMetadata.(Ljava/lang/String;Ljava/lang/String;)V";
			var native_section = JNIEnv.NewString (section);
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				// Section in slot 0 and key in slot 1, in Java parameter order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				// Both string references are released after the call.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached native callback for getMetadata(String), which returns a Map.
		/// </summary>
		static Delegate? cb_getMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L: one reference in, the Map reference out.
		/// </summary>
		static Delegate GetGetMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_getMetadata_Ljava_lang_String_ == null)
				cb_getMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMetadata_Ljava_lang_String_);
			return cb_getMetadata_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges Java getMetadata(section) to the managed override and returns its dictionary as
		/// a Java Map.
		/// </summary>
		static IntPtr n_GetMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			// JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle produces a Map local
			// reference from the override's result for the JNI return.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.GetMetadata (section));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMetadata", "(Ljava/lang/String;)Ljava/util/Map;", "GetGetMetadata_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> GetMetadata (string? section)
		{
			// The one-argument getMetadata returns a whole section as a Map; the two-argument form
			// returns a single value.
			const string __id = "getMetadata.(Ljava/lang/String;)Ljava/util/Map;";
			var native_section = JNIEnv.NewString (section);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_section);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Map as IDictionary and takes its local reference; the
				// null-forgiving operator matches the non-nullable return type even though Java
				// could return null.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
			}
		}

		/// <summary>
		/// Cached native callback for getMetadata(String, String).
		/// </summary>
		static Delegate? cb_getMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_L: section and key in, an Object reference out.
		/// </summary>
		static Delegate GetGetMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetMetadata_Ljava_lang_String_Ljava_lang_String_);
			return cb_getMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the override's value for one section and key to Java as a local reference.
		/// </summary>
		static IntPtr n_GetMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// The result is any Java object, converted to a local reference for the return.
			return JNIEnv.ToLocalJniHandle (__this.GetMetadata (section, key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='getMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getMetadata", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;", "GetGetMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object? GetMetadata (string? section, string? key)
		{
			// Returns a single metadata value typed as a plain Java.Lang.Object; callers cast it
			// to the expected Java type.
			const string __id = "getMetadata.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;";
			var native_section = JNIEnv.NewString (section);
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// No null-forgiving operator here: a missing entry comes back as null, matching
				// the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached native callback for leaveBreadcrumb(String).
		/// </summary>
		static Delegate? cb_leaveBreadcrumb_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L: message reference in, Breadcrumb reference out.
		/// </summary>
		static Delegate GetLeaveBreadcrumb_Ljava_lang_String_Handler ()
		{
			if (cb_leaveBreadcrumb_Ljava_lang_String_ == null)
				cb_leaveBreadcrumb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LeaveBreadcrumb_Ljava_lang_String_);
			return cb_leaveBreadcrumb_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java leaveBreadcrumb(message) to the managed method and returns its Breadcrumb.
		/// </summary>
		static IntPtr n_LeaveBreadcrumb_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			// Returns the Breadcrumb, or a null handle if the override returned null, as a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.LeaveBreadcrumb (message));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='leaveBreadcrumb' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("leaveBreadcrumb", "(Ljava/lang/String;)Lcom/bugsnag/android/Breadcrumb;", "GetLeaveBreadcrumb_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Breadcrumb? LeaveBreadcrumb (string? message)
		{
			// The signature returns a Breadcrumb object, which the managed side exposes as
			// nullable.
			const string __id = "leaveBreadcrumb.(Ljava/lang/String;)Lcom/bugsnag/android/Breadcrumb;";
			var native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped without a null-forgiving operator, so null from Java stays
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Breadcrumb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Cached native callback for leaveBreadcrumb(String, BreadcrumbType, Map).
		/// </summary>
		static Delegate? cb_leaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_L: message, type and metadata references in, a Breadcrumb out.
		/// </summary>
		static Delegate GetLeaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_Handler ()
		{
			if (cb_leaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_ == null)
				cb_leaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_LeaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_);
			return cb_leaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_;
		}

		/// <summary>
		/// Converts the message, type and metadata Map from Java and calls the managed
		/// three-argument overload.
		/// </summary>
		static IntPtr n_LeaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_type, IntPtr native_metadata)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Bugsnag.Android.BreadcrumbType? type = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.BreadcrumbType> (native_type, JniHandleOwnership.DoNotTransfer)!;
			// Exposes the incoming Java Map as IDictionary<string, Java.Lang.Object> without
			// taking its reference.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? metadata = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_metadata, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's Breadcrumb to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.LeaveBreadcrumb (message, type, metadata));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='leaveBreadcrumb' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.bugsnag.android.BreadcrumbType'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("leaveBreadcrumb", "(Ljava/lang/String;Lcom/bugsnag/android/BreadcrumbType;Ljava/util/Map;)Lcom/bugsnag/android/Breadcrumb;", "GetLeaveBreadcrumb_Ljava_lang_String_Lcom_bugsnag_android_BreadcrumbType_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Bugsnag.Android.Breadcrumb? LeaveBreadcrumb (string? message, global::Com.Bugsnag.Android.BreadcrumbType? type, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? metadata)
		{
			// The Metadata.xml path names the Map's generic types, but the JNI signature only says
			// Ljava/util/Map;, as Java erases generics.
			const string __id = "leaveBreadcrumb.(Ljava/lang/String;Lcom/bugsnag/android/BreadcrumbType;Ljava/util/Map;)Lcom/bugsnag/android/Breadcrumb;";
			var native_message = JNIEnv.NewString (message);
			// Converts the managed metadata dictionary to a Map local reference for the call.
			var native_metadata = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_message);
				// BreadcrumbType is passed by its wrapper's handle, with no local reference of its
				// own.
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (native_metadata);
				// The three argument slots follow Java's order: message, type, metadata.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Breadcrumb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The message and Map references created above are deleted.
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_metadata);
				// The type wrapper and the managed dictionary are kept alive until after the Java
				// call, since the buffer held only raw handles.
				GC.KeepAlive (type);
				GC.KeepAlive (metadata);
			}
		}

		/// <summary>
		/// Cached native callback for setTraceCorrelation(UUID, long).
		/// </summary>
		static Delegate? cb_setTraceCorrelation_Ljava_util_UUID_J;
#pragma warning disable 0169
		static Delegate GetSetTraceCorrelation_Ljava_util_UUID_JHandler ()
		{
			// _JniMarshal_PPLJ_V: a UUID reference and a long in, void return; the order in the
			// name follows the Java parameters.
			if (cb_setTraceCorrelation_Ljava_util_UUID_J == null)
				cb_setTraceCorrelation_Ljava_util_UUID_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_SetTraceCorrelation_Ljava_util_UUID_J);
			return cb_setTraceCorrelation_Ljava_util_UUID_J;
		}

		/// <summary>
		/// The long spanId arrives by value; only the UUID needs wrapping.
		/// </summary>
		static void n_SetTraceCorrelation_Ljava_util_UUID_J (IntPtr jnienv, IntPtr native__this, IntPtr native_traceId, long spanId)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed UUID reference as a managed Java.Util.UUID.
			global::Java.Util.UUID? traceId = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_traceId, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTraceCorrelation (traceId, spanId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='setTraceCorrelation' and count(parameter)=2 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='long']]"
		[Register ("setTraceCorrelation", "(Ljava/util/UUID;J)V", "GetSetTraceCorrelation_Ljava_util_UUID_JHandler")]
		public virtual unsafe void SetTraceCorrelation (global::Java.Util.UUID? traceId, long spanId)
		{
			// Passes the trace id as a Java UUID object and the span id as a 64-bit value.
			const string __id = "setTraceCorrelation.(Ljava/util/UUID;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null traceId yields IntPtr.Zero, so Java receives null for the UUID.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?)traceId)?.Handle ?? IntPtr.Zero);
				// For example, a spanId of 7 is passed as the jlong 7 unchanged.
				__args [1] = new JniArgumentValue (spanId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the UUID wrapper needs keeping alive; the long needs no cleanup.
				GC.KeepAlive (traceId);
			}
		}

		/// <summary>
		/// Cached native callback for setUser(String, String, String).
		/// </summary>
		static Delegate? cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_V: three string references in, void return.
		/// </summary>
		static Delegate GetSetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts id, email and name from Java and calls the managed SetUser.
		/// </summary>
		static void n_SetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_email, IntPtr native_name)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			string? email = JNIEnv.GetString (native_email, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUser (id, email, name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='setUser' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("setUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUser (string? id, string? email, string? name)
		{
			// Sets all three user fields in one Java call; there is no User setter.
			const string __id = "setUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			var native_id = JNIEnv.NewString (id);
			var native_email = JNIEnv.NewString (email);
			// Three local string references are made up front; all are freed in the finally block.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_email);
				// Argument order is id, email, name, matching the Java signature; swapping slots
				// would store values in the wrong fields.
				__args [2] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each of the three references is deleted exactly once, whether or not setUser
				// throws.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_email);
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached native callback for shouldDiscardClass().
		/// </summary>
		static Delegate? cb_shouldDiscardClass;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_Z: no arguments, boolean return.
		/// </summary>
		static Delegate GetShouldDiscardClassHandler ()
		{
			if (cb_shouldDiscardClass == null)
				cb_shouldDiscardClass = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldDiscardClass);
			return cb_shouldDiscardClass;
		}

		/// <summary>
		/// Lets Java call a managed override of the protected ShouldDiscardClass and get its
		/// boolean result.
		/// </summary>
		static bool n_ShouldDiscardClass (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldDiscardClass ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='shouldDiscardClass' and count(parameter)=0]"
		[Register ("shouldDiscardClass", "()Z", "GetShouldDiscardClassHandler")]
		protected virtual unsafe bool ShouldDiscardClass ()
		{
			// Protected, so only Event and its subclasses can call it from managed code; the
			// result comes back as a primitive with nothing to release.
			const string __id = "shouldDiscardClass.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Cached native callback for toStream(JsonStream).
		/// </summary>
		static Delegate? cb_toStream_Lcom_bugsnag_android_JsonStream_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request from the bridge below.
		/// </summary>
		static Delegate GetToStream_Lcom_bugsnag_android_JsonStream_Handler ()
		{
			if (cb_toStream_Lcom_bugsnag_android_JsonStream_ == null)
				cb_toStream_Lcom_bugsnag_android_JsonStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ToStream_Lcom_bugsnag_android_JsonStream_);
			return cb_toStream_Lcom_bugsnag_android_JsonStream_;
		}

		/// <summary>
		/// Forwards Java toStream(stream) to the managed ToStream, which a subclass may override.
		/// </summary>
		static void n_ToStream_Lcom_bugsnag_android_JsonStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed JsonStream reference for the managed call.
			global::Com.Bugsnag.Android.JsonStream? stream = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (native_stream, JniHandleOwnership.DoNotTransfer)!;
			__this.ToStream (stream);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='toStream' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.JsonStream']]"
		[Register ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "GetToStream_Lcom_bugsnag_android_JsonStream_Handler")]
		public virtual unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream? stream)
		{
			// Implements the IStreamable interface member by calling the Java toStream method with
			// the given JsonStream.
			const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The stream is passed by its wrapper's handle, so the wrapper must stay alive
				// until Java returns.
				__args [0] = new JniArgumentValue (stream);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the JsonStream wrapper reachable through the call.
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Cached native callback for updateSeverityInternal(Severity).
		/// </summary>
		static Delegate? cb_updateSeverityInternal_Lcom_bugsnag_android_Severity_;
#pragma warning disable 0169
		/// <summary>
		/// One reference argument and a void return give the _JniMarshal_PPL_V shape.
		/// </summary>
		static Delegate GetUpdateSeverityInternal_Lcom_bugsnag_android_Severity_Handler ()
		{
			if (cb_updateSeverityInternal_Lcom_bugsnag_android_Severity_ == null)
				cb_updateSeverityInternal_Lcom_bugsnag_android_Severity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSeverityInternal_Lcom_bugsnag_android_Severity_);
			return cb_updateSeverityInternal_Lcom_bugsnag_android_Severity_;
		}

		/// <summary>
		/// Bridges Java updateSeverityInternal into an overriding managed subclass.
		/// </summary>
		static void n_UpdateSeverityInternal_Lcom_bugsnag_android_Severity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_severity)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed Severity reference without taking ownership.
			global::Com.Bugsnag.Android.Severity? severity = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Severity> (native_severity, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateSeverityInternal (severity);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='updateSeverityInternal' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Severity']]"
		[Register ("updateSeverityInternal", "(Lcom/bugsnag/android/Severity;)V", "GetUpdateSeverityInternal_Lcom_bugsnag_android_Severity_Handler")]
		protected virtual unsafe void UpdateSeverityInternal (global::Com.Bugsnag.Android.Severity severity)
		{
			// Protected, separate from the public Severity setter; it calls updateSeverityInternal
			// on the Java side.
			const string __id = "updateSeverityInternal.(Lcom/bugsnag/android/Severity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (severity);
				// Passes the Severity wrapper's handle directly, so the wrapper is kept alive in
				// finally instead of a reference being deleted.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (severity);
			}
		}

		/// <summary>
		/// Cached native callback for updateSeverityReason(String).
		/// </summary>
		static Delegate? cb_updateSeverityReason_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily with the one-reference, void-return shape.
		/// </summary>
		static Delegate GetUpdateSeverityReason_Ljava_lang_String_Handler ()
		{
			if (cb_updateSeverityReason_Ljava_lang_String_ == null)
				cb_updateSeverityReason_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSeverityReason_Ljava_lang_String_);
			return cb_updateSeverityReason_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java updateSeverityReason(reason) to the protected managed method.
		/// </summary>
		static void n_UpdateSeverityReason_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reason)
		{
			global::Com.Bugsnag.Android.Event __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The reason arrives as a plain Java string; the managed side does not check it
			// against the StringDef names.
			string? reason = JNIEnv.GetString (native_reason, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateSeverityReason (reason);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Event']/method[@name='updateSeverityReason' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateSeverityReason", "(Ljava/lang/String;)V", "GetUpdateSeverityReason_Ljava_lang_String_Handler")]
		protected virtual unsafe void UpdateSeverityReason (
				[global::Android.Runtime.StringDefAttribute (
						Type = "com.bugsnag.android.Event.SeverityReason",
						Fields = new []{ "typeUnhandledException", "typeUnhandledPromiseRejection", "typeHandledUserError", "typeHandledError", "typeHandledAppHangThresholdError", "typeHandledStrictModeError", "typeHandledAnrError", "typeLog", "typeHandledInternalError", "typeHandledNotify"}
					)] 
				global::System.String reason)
		{
			// The StringDef attribute on the parameter lists the accepted SeverityReason
			// constants, but nothing here checks the string against them before the Java call.
			const string __id = "updateSeverityReason.(Ljava/lang/String;)V";
			var native_reason = JNIEnv.NewString (reason);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_reason);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the reason string reference after the call.
				JNIEnv.DeleteLocalRef (native_reason);
			}
		}
	}
}

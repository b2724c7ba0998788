/*
 * Wraps the Java Configuration class so C# code can read and change its settings and register
 * callbacks through JNI. Each property or method sends its call to the Java getter, setter or
 * method with the same name. Outbound calls use the shared _members table. They pack their
 * arguments into a stack-allocated JniArgumentValue buffer, turn strings, sets and maps into JNI
 * local references, call the Java member by its "name.signature" key, then delete those references
 * and keep managed argument wrappers alive until the call returns. Inbound calls come from Java
 * when a managed subclass overrides a member: Java calls a static n_ method through a delegate
 * that a Get...Handler method creates once and caches, and that method unwraps the JNI handles and
 * calls the C# virtual member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']"
    [Register("com/bugsnag/android/Configuration", DoNotGenerateAcw = true)]
    public class Configuration : Java.Lang.Object
	{
		/// <summary>
		/// One lookup table per class, shared by every instance. Each outbound call finds its Java
		/// method through it by the encoded "name.signature" key, and the class handle and managed
		/// type used below also come from it. The class name here must match the one in the
		/// Register attribute on the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Configuration", typeof (Configuration));

		/// <summary>
		/// Raw JNI handle of the Java class object that _members already holds. It is read, not
		/// duplicated, so a caller must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Handing back the static table lets the Java.Lang.Object base and the Invoke helpers find
		/// this class's Java members from any instance, including instances of managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type that this
		/// binding stands for. The base class compares them with an instance's real type to tell a
		/// plain wrapper from a managed subclass.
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
		/// Wraps a Java object that already exists, for example one returned by Load or by a
		/// getter. transfer says whether the new wrapper takes over the reference passed in or
		/// leaves it with the caller.
		/// </summary>
		protected Configuration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/constructor[@name='Configuration' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Configuration (string apiKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object itself and the runtime is now
			// attaching this managed peer. In that case a second Java instance must not be built,
			// so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// The API key becomes a JNI local string reference. The finally block deletes it
			// whether construction succeeds or throws.
			var native_apiKey = JNIEnv.NewString (apiKey);
			try {
				// One argument slot on the stack, matching the single String parameter of the Java
				// constructor "(Ljava/lang/String;)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiKey);
				// Creation passes GetType() instead of this class. A managed subclass then gets a
				// Java object of its own matching Java type, so Java calls to its overrides can
				// reach C#.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// SetHandle must run between the start and finish calls. It binds the new Java
				// object to this wrapper and, because of TransferLocalRef, takes ownership of the
				// local reference, so no other code may delete it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation of the instance now that this wrapper holds its handle. This
				// step must follow SetHandle, because it uses this object's reference.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getApiKey callback. It stays null until
		/// GetGetApiKeyHandler first runs and is then reused.
		/// </summary>
		static Delegate? cb_getApiKey;
		/// <summary>
		/// Java calls this when a managed subclass overrides ApiKey. It finds the managed peer,
		/// reads the C# property (so an override runs) and returns a new local Java string, which
		/// the JNI caller owns once this method returns.
		/// </summary>
		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the incoming reference to the Java object belongs to the JNI call
			// frame, so the wrapper must not delete it.
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ApiKey);
		}
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the getter's
		/// Register attribute. Renaming it without changing that string cuts the link between a
		/// Java override and n_GetApiKey.
		/// </summary>
		static Delegate GetGetApiKeyHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetApiKey so that a managed exception thrown
			// inside is passed back to Java instead of unwinding through native frames.
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApiKey);
			return cb_getApiKey;
		}

		/// <summary>
		/// Cached delegate for the setApiKey callback, created lazily by the handler below and then
		/// reused.
		/// </summary>
		static Delegate? cb_setApiKey_Ljava_lang_String_;
		/// <summary>
		/// Callback direction for setApiKey: Java hands over a string reference, and the C# setter
		/// runs, or a managed override of it does.
		/// </summary>
		static void n_SetApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_apiKey)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string's text is copied into a C# string. The Java reference stays owned by
			// the caller, and the ! only silences the nullable warning.
			string apiKey = JNIEnv.GetString (native_apiKey, JniHandleOwnership.DoNotTransfer)!;
			__this.ApiKey = apiKey;
		}
		static Delegate GetSetApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_setApiKey_Ljava_lang_String_ == null)
				cb_setApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetApiKey_Ljava_lang_String_);
			return cb_setApiKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Neither accessor caches anything on the managed side. Every read crosses JNI and builds
		/// a new C# string, and every write reaches the Java setter at once.
		/// </summary>
		public virtual unsafe string ApiKey {
			[Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				// The returned local reference goes to GetString with TransferLocalRef, which
				// releases it after copying the characters. With DoNotTransfer, each read would
				// leave a local reference behind.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApiKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setApiKey", "(Ljava/lang/String;)V", "GetSetApiKey_Ljava_lang_String_Handler")]
			set {
				// A write builds a fresh Java string. For example, setting "abc" creates one local
				// reference, passes it as the only argument of setApiKey(Ljava/lang/String;)V, and
				// deletes it in finally even if the Java setter throws.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					// InvokeVirtual calls dispatch virtually on a plain wrapper. For a managed
					// subclass they call this class's Java method non-virtually, so a C# override
					// that calls base reaches the Java code instead of looping back into itself.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setApiKey.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting the local reference frees its JNI local slot. This matters when
					// many settings are written in one native frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The AppType callbacks follow the same pattern as ApiKey: a lazily cached delegate, a
		/// static n_ method that resolves the peer, and a handler named in the Register attribute.
		/// </summary>
		static Delegate? cb_getAppType;
		/// <summary>
		/// Returns the managed AppType value to Java as a new local string, so an override's
		/// result, not the Java field, is what Java sees.
		/// </summary>
		static IntPtr n_GetAppType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppType);
		}
		/// <summary>
		/// The delegate is built on first use only. Later registrations get the same instance from
		/// cb_getAppType.
		/// </summary>
		static Delegate GetGetAppTypeHandler ()
		{
			if (cb_getAppType == null)
				cb_getAppType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAppType);
			return cb_getAppType;
		}

		static Delegate? cb_setAppType_Ljava_lang_String_;
		/// <summary>
		/// Java's setAppType arrives here for managed subclasses. The string reference is read
		/// without being released, then assigned through the virtual property.
		/// </summary>
		static void n_SetAppType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appType)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appType = JNIEnv.GetString (native_appType, JniHandleOwnership.DoNotTransfer)!;
			__this.AppType = appType;
		}
		static Delegate GetSetAppType_Ljava_lang_String_Handler ()
		{
			if (cb_setAppType_Ljava_lang_String_ == null)
				cb_setAppType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAppType_Ljava_lang_String_);
			return cb_setAppType_Ljava_lang_String_;
		}

		/// <summary>
		/// AppType is a string setting read and written through getAppType and setAppType. The
		/// conversions and reference handling match ApiKey exactly.
		/// </summary>
		public virtual unsafe string AppType {
			[Register ("getAppType", "()Ljava/lang/String;", "GetGetAppTypeHandler")]
			get {
				// TransferLocalRef hands the result reference to GetString, which frees it once
				// the text has been copied.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAppType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppType", "(Ljava/lang/String;)V", "GetSetAppType_Ljava_lang_String_Handler")]
			set {
				// Creates the one Java string that setAppType receives. The finally below deletes
				// it whether or not the call throws.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					// The encoded key "setAppType.(Ljava/lang/String;)V" has to match the Java
					// method name and signature exactly; otherwise the method lookup fails when
					// the setter first runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAppType.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The AppVersion callback pair uses the same string conversions as ApiKey and AppType.
		/// </summary>
		static Delegate? cb_getAppVersion;
		/// <summary>
		/// Converts the managed AppVersion into a new local Java string for the JNI caller.
		/// </summary>
		static IntPtr n_GetAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppVersion);
		}
		/// <summary>
		/// Named in the AppVersion getter's Register attribute, so the runtime can bind Java's
		/// getAppVersion override to n_GetAppVersion.
		/// </summary>
		static Delegate GetGetAppVersionHandler ()
		{
			if (cb_getAppVersion == null)
				cb_getAppVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAppVersion);
			return cb_getAppVersion;
		}

		/// <summary>
		/// Holds the delegate for Java's setAppVersion callback once it has been created.
		/// </summary>
		static Delegate? cb_setAppVersion_Ljava_lang_String_;
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appVersion)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The text is copied into managed memory, and the reference stays with the JNI frame
			// that passed it in.
			string appVersion = JNIEnv.GetString (native_appVersion, JniHandleOwnership.DoNotTransfer)!;
			__this.AppVersion = appVersion;
		}
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// AppVersion is another plain string setting, kept only on the Java side. This wrapper
		/// stores no copy.
		/// </summary>
		public virtual unsafe string AppVersion {
			[Register ("getAppVersion", "()Ljava/lang/String;", "GetGetAppVersionHandler")]
			get {
				// Each read returns a new C# string, so comparing two reads with ReferenceEquals
				// gives false even when the text is the same.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAppVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
			set {
				// The local string reference made here lives only for the call. Java keeps its own
				// reference to the object if it stores it.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					// Passes the single string argument by its local reference, in the position
					// the "(Ljava/lang/String;)V" signature expects.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAppVersion.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The boolean settings start here. Their callbacks carry a primitive jboolean (Z) instead
		/// of a reference, so nothing is created or freed in either direction.
		/// </summary>
		static Delegate? cb_isAttemptDeliveryOnCrash;
		/// <summary>
		/// Returns the C# property value directly. A bool crosses JNI by value, so no handle
		/// conversion is needed.
		/// </summary>
		static bool n_IsAttemptDeliveryOnCrash (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttemptDeliveryOnCrash;
		}
		/// <summary>
		/// The runtime finds this handler by the name in the Register attribute on the
		/// isAttemptDeliveryOnCrash getter.
		/// </summary>
		static Delegate GetIsAttemptDeliveryOnCrashHandler ()
		{
			if (cb_isAttemptDeliveryOnCrash == null)
				cb_isAttemptDeliveryOnCrash = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAttemptDeliveryOnCrash);
			return cb_isAttemptDeliveryOnCrash;
		}

		/// <summary>
		/// Cached delegate for setAttemptDeliveryOnCrash(Z)V, created on first use.
		/// </summary>
		static Delegate? cb_setAttemptDeliveryOnCrash_Z;
		/// <summary>
		/// The Java boolean arrives as a C# bool and is assigned through the virtual property, so a
		/// subclass override sees it.
		/// </summary>
		static void n_SetAttemptDeliveryOnCrash_Z (IntPtr jnienv, IntPtr native__this, bool attemptDeliveryOnCrash)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AttemptDeliveryOnCrash = attemptDeliveryOnCrash;
		}
		/// <summary>
		/// Wraps n_SetAttemptDeliveryOnCrash_Z once. The cached delegate keeps the wrapper alive
		/// for as long as Java may call it.
		/// </summary>
		static Delegate GetSetAttemptDeliveryOnCrash_ZHandler ()
		{
			if (cb_setAttemptDeliveryOnCrash_Z == null)
				cb_setAttemptDeliveryOnCrash_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAttemptDeliveryOnCrash_Z);
			return cb_setAttemptDeliveryOnCrash_Z;
		}

		/// <summary>
		/// The Java getter is isAttemptDeliveryOnCrash, not getAttemptDeliveryOnCrash. Both the
		/// Register attribute and the encoded key have to use that exact name.
		/// </summary>
		public virtual unsafe bool AttemptDeliveryOnCrash {
			[Register ("isAttemptDeliveryOnCrash", "()Z", "GetIsAttemptDeliveryOnCrashHandler")]
			get {
				// Passing null as the argument pointer is correct for a Java method that takes no
				// parameters, "()Z".
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAttemptDeliveryOnCrash.()Z", this, null);
			}
			[Register ("setAttemptDeliveryOnCrash", "(Z)V", "GetSetAttemptDeliveryOnCrash_ZHandler")]
			set {
				// A primitive setter needs no try/finally because there is no reference to
				// release. For example, true goes straight into the single slot that "(Z)V"
				// expects.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Any bool value is accepted, and the setting is applied on the Java object at
				// once.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttemptDeliveryOnCrash.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The AutoDetectErrors callbacks use the same primitive boolean pattern as
		/// AttemptDeliveryOnCrash.
		/// </summary>
		static Delegate? cb_getAutoDetectErrors;
		/// <summary>
		/// Hands the managed AutoDetectErrors value, or an override's result, back to Java as a
		/// jboolean.
		/// </summary>
		static bool n_GetAutoDetectErrors (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoDetectErrors;
		}
		static Delegate GetGetAutoDetectErrorsHandler ()
		{
			if (cb_getAutoDetectErrors == null)
				cb_getAutoDetectErrors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAutoDetectErrors);
			return cb_getAutoDetectErrors;
		}

		/// <summary>
		/// Cached delegate for Java's setAutoDetectErrors callback.
		/// </summary>
		static Delegate? cb_setAutoDetectErrors_Z;
		/// <summary>
		/// Assigns the incoming flag through the virtual property, so Java-side writes reach a
		/// managed override.
		/// </summary>
		static void n_SetAutoDetectErrors_Z (IntPtr jnienv, IntPtr native__this, bool autoDetectErrors)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoDetectErrors = autoDetectErrors;
		}
		static Delegate GetSetAutoDetectErrors_ZHandler ()
		{
			if (cb_setAutoDetectErrors_Z == null)
				cb_setAutoDetectErrors_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAutoDetectErrors_Z);
			return cb_setAutoDetectErrors_Z;
		}

		/// <summary>
		/// AutoDetectErrors reads and writes Java's getAutoDetectErrors and setAutoDetectErrors
		/// with no managed state in between.
		/// </summary>
		public virtual unsafe bool AutoDetectErrors {
			[Register ("getAutoDetectErrors", "()Z", "GetGetAutoDetectErrorsHandler")]
			get {
				// Reads the flag through InvokeVirtualBooleanMethod, which returns a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAutoDetectErrors.()Z", this, null);
			}
			[Register ("setAutoDetectErrors", "(Z)V", "GetSetAutoDetectErrors_ZHandler")]
			set {
				// The value is packed by value into a one-slot buffer, so a write costs one JNI
				// call and no allocations.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAutoDetectErrors.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The AutoTrackSessions callbacks follow the boolean pattern used above.
		/// </summary>
		static Delegate? cb_getAutoTrackSessions;
		static bool n_GetAutoTrackSessions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value comes from the C# property, so a subclass can change what Java reads.
			return __this.AutoTrackSessions;
		}
		static Delegate GetGetAutoTrackSessionsHandler ()
		{
			if (cb_getAutoTrackSessions == null)
				cb_getAutoTrackSessions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAutoTrackSessions);
			return cb_getAutoTrackSessions;
		}

		/// <summary>
		/// Cached delegate for setAutoTrackSessions(Z)V.
		/// </summary>
		static Delegate? cb_setAutoTrackSessions_Z;
		static void n_SetAutoTrackSessions_Z (IntPtr jnienv, IntPtr native__this, bool autoTrackSessions)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's write is routed through the managed setter, so an override can intercept it.
			__this.AutoTrackSessions = autoTrackSessions;
		}
		static Delegate GetSetAutoTrackSessions_ZHandler ()
		{
			if (cb_setAutoTrackSessions_Z == null)
				cb_setAutoTrackSessions_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAutoTrackSessions_Z);
			return cb_setAutoTrackSessions_Z;
		}

		/// <summary>
		/// AutoTrackSessions is a boolean setting forwarded to getAutoTrackSessions and
		/// setAutoTrackSessions.
		/// </summary>
		public virtual unsafe bool AutoTrackSessions {
			[Register ("getAutoTrackSessions", "()Z", "GetGetAutoTrackSessionsHandler")]
			get {
				// Each read asks the Java object again, so a change made on the Java side shows up
				// immediately.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAutoTrackSessions.()Z", this, null);
			}
			[Register ("setAutoTrackSessions", "(Z)V", "GetSetAutoTrackSessions_ZHandler")]
			set {
				// Sends true or false as the single jboolean argument. Nothing has to be cleaned
				// up afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAutoTrackSessions.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The Context callbacks carry a Java String. This Context is a text setting, unrelated to
		/// the Android.Content.Context taken by Load.
		/// </summary>
		static Delegate? cb_getContext;
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Context text into a new local Java string returned to the
			// caller.
			return JNIEnv.NewString (__this.Context);
		}
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Cached delegate for Java's setContext(String) callback.
		/// </summary>
		static Delegate? cb_setContext_Ljava_lang_String_;
		static void n_SetContext_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming text without taking over the caller's reference.
			string context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.Context = context;
		}
		static Delegate GetSetContext_Ljava_lang_String_Handler ()
		{
			if (cb_setContext_Ljava_lang_String_ == null)
				cb_setContext_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContext_Ljava_lang_String_);
			return cb_setContext_Ljava_lang_String_;
		}

		/// <summary>
		/// String setting forwarded to getContext and setContext, using the same conversions as
		/// ApiKey.
		/// </summary>
		public virtual unsafe string Context {
			[Register ("getContext", "()Ljava/lang/String;", "GetGetContextHandler")]
			get {
				// Frees the result reference after copying it into a C# string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getContext.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setContext", "(Ljava/lang/String;)V", "GetSetContext_Ljava_lang_String_Handler")]
			set {
				// Creates the Java string for the setter. It must stay valid until the call
				// returns, which is why it is deleted only in finally.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setContext.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deletion runs even when setContext throws, so a failed write does not use up
					// a local reference slot.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Delivery callbacks carry a Java object reference that implements the Delivery
		/// interface, not a string.
		/// </summary>
		static Delegate? cb_getDelivery;
		static IntPtr n_GetDelivery (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the Java object behind the managed
			// IDelivery, which the JNI caller takes over.
			return JNIEnv.ToLocalJniHandle (__this.Delivery);
		}
		/// <summary>
		/// Registered by name in the Delivery getter's Register attribute.
		/// </summary>
		static Delegate GetGetDeliveryHandler ()
		{
			if (cb_getDelivery == null)
				cb_getDelivery = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDelivery);
			return cb_getDelivery;
		}

		/// <summary>
		/// Cached delegate for setDelivery(Lcom/bugsnag/android/Delivery;)V.
		/// </summary>
		static Delegate? cb_setDelivery_Lcom_bugsnag_android_Delivery_;
		static void n_SetDelivery_Lcom_bugsnag_android_Delivery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_delivery)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds the existing managed peer for the Java Delivery object or creates a
			// wrapper for it. The ! only silences the nullable warning; it does not check for
			// null.
			var delivery = GetObject<global::Com.Bugsnag.Android.IDelivery> (native_delivery, JniHandleOwnership.DoNotTransfer)!;
			__this.Delivery = delivery;
		}
		static Delegate GetSetDelivery_Lcom_bugsnag_android_Delivery_Handler ()
		{
			if (cb_setDelivery_Lcom_bugsnag_android_Delivery_ == null)
				cb_setDelivery_Lcom_bugsnag_android_Delivery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDelivery_Lcom_bugsnag_android_Delivery_);
			return cb_setDelivery_Lcom_bugsnag_android_Delivery_;
		}

		/// <summary>
		/// Delivery is stored only on the Java object. The getter returns a managed view of
		/// whatever Java currently holds.
		/// </summary>
		public virtual unsafe global::Com.Bugsnag.Android.IDelivery Delivery {
			[Register ("getDelivery", "()Lcom/bugsnag/android/Delivery;", "GetGetDeliveryHandler")]
			get {
				// GetObject with TransferLocalRef returns the existing managed peer when there is
				// one, or wraps the reference in a new one, and takes over the local reference in
				// both cases.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDelivery> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDelivery.()Lcom/bugsnag/android/Delivery;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDelivery", "(Lcom/bugsnag/android/Delivery;)V", "GetSetDelivery_Lcom_bugsnag_android_Delivery_Handler")]
			set {
				// Unlike string setters, nothing is allocated here, so the finally block only
				// keeps the argument alive.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null Java reference. Otherwise the interface is
					// cast to Java.Lang.Object to reach its handle, so an IDelivery implementation
					// has to derive from Java.Lang.Object.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					// The handle is borrowed from the managed wrapper, not duplicated, so no
					// reference is deleted afterwards.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDelivery.(Lcom/bugsnag/android/Delivery;)V", this, __args);
				} finally {
					// KeepAlive holds the wrapper until the call has returned. Without it, the
					// garbage collector could finalize the wrapper, and so release its handle,
					// while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The DiscardClasses callbacks carry a java.util.Set of Pattern objects. JavaSet converts
		/// in both directions.
		/// </summary>
		static Delegate? cb_getDiscardClasses;
		static IntPtr n_GetDiscardClasses (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed collection into a local java.util.Set reference for Java, holding
			// the same Pattern objects.
			return global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.ToLocalJniHandle (__this.DiscardClasses);
		}
		static Delegate GetGetDiscardClassesHandler ()
		{
			if (cb_getDiscardClasses == null)
				cb_getDiscardClasses = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDiscardClasses);
			return cb_getDiscardClasses;
		}

		/// <summary>
		/// Cached delegate for setDiscardClasses(Ljava/util/Set;)V.
		/// </summary>
		static Delegate? cb_setDiscardClasses_Ljava_util_Set_;
		static void n_SetDiscardClasses_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_discardClasses)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java set as an ICollection without taking ownership of the
			// reference. The wrapper works on the Java set directly and does not copy it.
			global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern>? discardClasses = global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.FromJniHandle (native_discardClasses, JniHandleOwnership.DoNotTransfer);
			// The ! only satisfies the non-null property type. A null Java set would reach the
			// setter as null.
			__this.DiscardClasses = discardClasses!;
		}
		static Delegate GetSetDiscardClasses_Ljava_util_Set_Handler ()
		{
			if (cb_setDiscardClasses_Ljava_util_Set_ == null)
				cb_setDiscardClasses_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDiscardClasses_Ljava_util_Set_);
			return cb_setDiscardClasses_Ljava_util_Set_;
		}

		/// <summary>
		/// Exposed as ICollection&lt;Pattern&gt; although Java uses java.util.Set. Every read and
		/// write converts through JavaSet.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern> DiscardClasses {
			[Register ("getDiscardClasses", "()Ljava/util/Set;", "GetGetDiscardClassesHandler")]
			get {
				// The result is a wrapper over the Java set returned by the call, not a managed
				// copy, so later changes made through it act on that Java set.
				return global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDiscardClasses.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setDiscardClasses", "(Ljava/util/Set;)V", "GetSetDiscardClasses_Ljava_util_Set_Handler")]
			set {
				// ToLocalJniHandle gives a local reference to a Java set holding the value's
				// items. For example, a two-Pattern collection arrives in Java as a two-element
				// set.
				var native_value = global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					// The set reference is the only argument of
					// setDiscardClasses(Ljava/util/Set;)V.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDiscardClasses.(Ljava/util/Set;)V", this, __args);
				} finally {
					// Deletes the local set reference once the setter has returned.
					JNIEnv.DeleteLocalRef (native_value);
					// The managed collection is kept alive past the delete, because it may itself
					// wrap the Java set that was just passed.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The EnabledBreadcrumbTypes callbacks use JavaSet conversion for BreadcrumbType elements.
		/// </summary>
		static Delegate? cb_getEnabledBreadcrumbTypes;
		static IntPtr n_GetEnabledBreadcrumbTypes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed BreadcrumbType collection into a local Java set for the caller.
			return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.BreadcrumbType>.ToLocalJniHandle (__this.EnabledBreadcrumbTypes);
		}
		static Delegate GetGetEnabledBreadcrumbTypesHandler ()
		{
			if (cb_getEnabledBreadcrumbTypes == null)
				cb_getEnabledBreadcrumbTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnabledBreadcrumbTypes);
			return cb_getEnabledBreadcrumbTypes;
		}

		/// <summary>
		/// Cached delegate for setEnabledBreadcrumbTypes(Ljava/util/Set;)V.
		/// </summary>
		static Delegate? cb_setEnabledBreadcrumbTypes_Ljava_util_Set_;
		static void n_SetEnabledBreadcrumbTypes_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enabledBreadcrumbTypes)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java set without copying or taking ownership, then assigns it through the
			// virtual property.
			global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.BreadcrumbType>? enabledBreadcrumbTypes = global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.BreadcrumbType>.FromJniHandle (native_enabledBreadcrumbTypes, JniHandleOwnership.DoNotTransfer);
			__this.EnabledBreadcrumbTypes = enabledBreadcrumbTypes!;
		}
		static Delegate GetSetEnabledBreadcrumbTypes_Ljava_util_Set_Handler ()
		{
			if (cb_setEnabledBreadcrumbTypes_Ljava_util_Set_ == null)
				cb_setEnabledBreadcrumbTypes_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEnabledBreadcrumbTypes_Ljava_util_Set_);
			return cb_setEnabledBreadcrumbTypes_Ljava_util_Set_;
		}

		/// <summary>
		/// A set-valued setting. As with DiscardClasses, reads return a live wrapper and writes
		/// pass a Java set built from the value.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.BreadcrumbType> EnabledBreadcrumbTypes {
			[Register ("getEnabledBreadcrumbTypes", "()Ljava/util/Set;", "GetGetEnabledBreadcrumbTypesHandler")]
			get {
				// The TransferLocalRef result wrapper owns the returned reference, so nothing else
				// has to delete it.
				return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.BreadcrumbType>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEnabledBreadcrumbTypes.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setEnabledBreadcrumbTypes", "(Ljava/util/Set;)V", "GetSetEnabledBreadcrumbTypes_Ljava_util_Set_Handler")]
			set {
				// Builds the Java set argument. It is released in finally after the call.
				var native_value = global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.BreadcrumbType>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledBreadcrumbTypes.(Ljava/util/Set;)V", this, __args);
				} finally {
					// The reference is deleted before KeepAlive runs, and both steps run even if
					// the setter throws.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The EnabledErrorTypes callbacks pass an ErrorTypes Java object by reference.
		/// </summary>
		static Delegate? cb_getEnabledErrorTypes;
		static IntPtr n_GetEnabledErrorTypes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind the managed ErrorTypes
			// value.
			return JNIEnv.ToLocalJniHandle (__this.EnabledErrorTypes);
		}
		static Delegate GetGetEnabledErrorTypesHandler ()
		{
			if (cb_getEnabledErrorTypes == null)
				cb_getEnabledErrorTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnabledErrorTypes);
			return cb_getEnabledErrorTypes;
		}

		/// <summary>
		/// Cached delegate for setEnabledErrorTypes(Lcom/bugsnag/android/ErrorTypes;)V.
		/// </summary>
		static Delegate? cb_setEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_;
		static void n_SetEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enabledErrorTypes)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed ErrorTypes wrapper for the incoming reference, leaving
			// that reference with the caller.
			var enabledErrorTypes = GetObject<global::Com.Bugsnag.Android.ErrorTypes> (native_enabledErrorTypes, JniHandleOwnership.DoNotTransfer)!;
			__this.EnabledErrorTypes = enabledErrorTypes;
		}
		static Delegate GetSetEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_Handler ()
		{
			if (cb_setEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_ == null)
				cb_setEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_);
			return cb_setEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_;
		}

		/// <summary>
		/// The getter returns the ErrorTypes object Java currently holds, so changes made to it act
		/// on that Java object.
		/// </summary>
		public virtual unsafe global::Com.Bugsnag.Android.ErrorTypes EnabledErrorTypes {
			[Register ("getEnabledErrorTypes", "()Lcom/bugsnag/android/ErrorTypes;", "GetGetEnabledErrorTypesHandler")]
			get {
				// The local result reference is taken over by the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorTypes> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEnabledErrorTypes.()Lcom/bugsnag/android/ErrorTypes;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEnabledErrorTypes", "(Lcom/bugsnag/android/ErrorTypes;)V", "GetSetEnabledErrorTypes_Lcom_bugsnag_android_ErrorTypes_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, and any other value passes its own handle without
					// a new reference.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledErrorTypes.(Lcom/bugsnag/android/ErrorTypes;)V", this, __args);
				} finally {
					// Keeps the ErrorTypes wrapper reachable until Java has finished with its
					// borrowed handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The EnabledReleaseStages callbacks carry a java.util.Set of Java strings.
		/// </summary>
		static Delegate? cb_getEnabledReleaseStages;
		static IntPtr n_GetEnabledReleaseStages (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet<string> turns each C# string into a Java string inside the returned set.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.EnabledReleaseStages);
		}
		static Delegate GetGetEnabledReleaseStagesHandler ()
		{
			if (cb_getEnabledReleaseStages == null)
				cb_getEnabledReleaseStages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnabledReleaseStages);
			return cb_getEnabledReleaseStages;
		}

		/// <summary>
		/// Cached delegate for setEnabledReleaseStages(Ljava/util/Set;)V.
		/// </summary>
		static Delegate? cb_setEnabledReleaseStages_Ljava_util_Set_;
		static void n_SetEnabledReleaseStages_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enabledReleaseStages)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java set is wrapped as ICollection<string>. Reading an element converts
			// it to a C# string.
			global::System.Collections.Generic.ICollection<string>? enabledReleaseStages = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_enabledReleaseStages, JniHandleOwnership.DoNotTransfer);
			__this.EnabledReleaseStages = enabledReleaseStages!;
		}
		static Delegate GetSetEnabledReleaseStages_Ljava_util_Set_Handler ()
		{
			if (cb_setEnabledReleaseStages_Ljava_util_Set_ == null)
				cb_setEnabledReleaseStages_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEnabledReleaseStages_Ljava_util_Set_);
			return cb_setEnabledReleaseStages_Ljava_util_Set_;
		}

		/// <summary>
		/// Set of release stage names, converted by JavaSet&lt;string&gt; in both directions.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> EnabledReleaseStages {
			[Register ("getEnabledReleaseStages", "()Ljava/util/Set;", "GetGetEnabledReleaseStagesHandler")]
			get {
				// Gives a live wrapper over the returned Java set, whose string elements are
				// converted to C# strings as they are read.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEnabledReleaseStages.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setEnabledReleaseStages", "(Ljava/util/Set;)V", "GetSetEnabledReleaseStages_Ljava_util_Set_Handler")]
			set {
				// For example, a collection of two stage names becomes a Java set of two Java
				// strings, passed as one local reference.
				var native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledReleaseStages.(Ljava/util/Set;)V", this, __args);
				} finally {
					// Releases the set reference, whether setEnabledReleaseStages returned or
					// threw.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The Endpoints callbacks pass an EndpointConfiguration object by reference.
		/// </summary>
		static Delegate? cb_getEndpoints;
		static IntPtr n_GetEndpoints (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the Java object behind the managed EndpointConfiguration as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Endpoints);
		}
		static Delegate GetGetEndpointsHandler ()
		{
			if (cb_getEndpoints == null)
				cb_getEndpoints = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndpoints);
			return cb_getEndpoints;
		}

		/// <summary>
		/// Cached delegate for setEndpoints(Lcom/bugsnag/android/EndpointConfiguration;)V.
		/// </summary>
		static Delegate? cb_setEndpoints_Lcom_bugsnag_android_EndpointConfiguration_;
		static void n_SetEndpoints_Lcom_bugsnag_android_EndpointConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_endpoints)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the incoming Java object to its managed wrapper without deleting the
			// caller's reference.
			var endpoints = GetObject<global::Com.Bugsnag.Android.EndpointConfiguration> (native_endpoints, JniHandleOwnership.DoNotTransfer)!;
			__this.Endpoints = endpoints;
		}
		static Delegate GetSetEndpoints_Lcom_bugsnag_android_EndpointConfiguration_Handler ()
		{
			if (cb_setEndpoints_Lcom_bugsnag_android_EndpointConfiguration_ == null)
				cb_setEndpoints_Lcom_bugsnag_android_EndpointConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEndpoints_Lcom_bugsnag_android_EndpointConfiguration_);
			return cb_setEndpoints_Lcom_bugsnag_android_EndpointConfiguration_;
		}

		/// <summary>
		/// The endpoint object is kept only by Java. The getter wraps whatever instance is current.
		/// </summary>
		public virtual unsafe global::Com.Bugsnag.Android.EndpointConfiguration Endpoints {
			[Register ("getEndpoints", "()Lcom/bugsnag/android/EndpointConfiguration;", "GetGetEndpointsHandler")]
			get {
				// TransferLocalRef: the returned wrapper takes over the local reference from the
				// call.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.EndpointConfiguration> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndpoints.()Lcom/bugsnag/android/EndpointConfiguration;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEndpoints", "(Lcom/bugsnag/android/EndpointConfiguration;)V", "GetSetEndpoints_Lcom_bugsnag_android_EndpointConfiguration_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the wrapper's own handle, or a null reference for null, as the single
					// object argument.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndpoints.(Lcom/bugsnag/android/EndpointConfiguration;)V", this, __args);
				} finally {
					// The EndpointConfiguration wrapper stays reachable until the setter has
					// returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The GenerateAnonymousId callbacks carry a primitive boolean.
		/// </summary>
		static Delegate? cb_getGenerateAnonymousId;
		static bool n_GetGenerateAnonymousId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed flag, or an override's result, to Java by value.
			return __this.GenerateAnonymousId;
		}
		static Delegate GetGetGenerateAnonymousIdHandler ()
		{
			if (cb_getGenerateAnonymousId == null)
				cb_getGenerateAnonymousId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetGenerateAnonymousId);
			return cb_getGenerateAnonymousId;
		}

		/// <summary>
		/// Cached delegate for setGenerateAnonymousId(Z)V.
		/// </summary>
		static Delegate? cb_setGenerateAnonymousId_Z;
		static void n_SetGenerateAnonymousId_Z (IntPtr jnienv, IntPtr native__this, bool generateAnonymousId)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the Java flag through the virtual property.
			__this.GenerateAnonymousId = generateAnonymousId;
		}
		static Delegate GetSetGenerateAnonymousId_ZHandler ()
		{
			if (cb_setGenerateAnonymousId_Z == null)
				cb_setGenerateAnonymousId_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGenerateAnonymousId_Z);
			return cb_setGenerateAnonymousId_Z;
		}

		/// <summary>
		/// Boolean setting forwarded to getGenerateAnonymousId and setGenerateAnonymousId.
		/// </summary>
		public virtual unsafe bool GenerateAnonymousId {
			[Register ("getGenerateAnonymousId", "()Z", "GetGetGenerateAnonymousIdHandler")]
			get {
				// A read is a single JNI boolean call with no references involved.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getGenerateAnonymousId.()Z", this, null);
			}
			[Register ("setGenerateAnonymousId", "(Z)V", "GetSetGenerateAnonymousId_ZHandler")]
			set {
				// Packs the bool into the single argument slot. There is nothing to release
				// afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGenerateAnonymousId.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The LaunchDurationMillis callbacks carry a 64-bit jlong (J) by value.
		/// </summary>
		static Delegate? cb_getLaunchDurationMillis;
		/// <summary>
		/// Returns the managed long straight to Java, so values beyond int range, such as
		/// 3000000000, pass through unchanged.
		/// </summary>
		static long n_GetLaunchDurationMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LaunchDurationMillis;
		}
		static Delegate GetGetLaunchDurationMillisHandler ()
		{
			if (cb_getLaunchDurationMillis == null)
				cb_getLaunchDurationMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLaunchDurationMillis);
			return cb_getLaunchDurationMillis;
		}

		/// <summary>
		/// Cached delegate for setLaunchDurationMillis(J)V.
		/// </summary>
		static Delegate? cb_setLaunchDurationMillis_J;
		/// <summary>
		/// The Java long arrives as a C# long and goes to the virtual setter unchanged.
		/// </summary>
		static void n_SetLaunchDurationMillis_J (IntPtr jnienv, IntPtr native__this, long launchDurationMillis)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LaunchDurationMillis = launchDurationMillis;
		}
		static Delegate GetSetLaunchDurationMillis_JHandler ()
		{
			if (cb_setLaunchDurationMillis_J == null)
				cb_setLaunchDurationMillis_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLaunchDurationMillis_J);
			return cb_setLaunchDurationMillis_J;
		}

		/// <summary>
		/// A long number of milliseconds forwarded to Java. This wrapper neither checks nor clamps
		/// it, so 0 or a negative value reaches Java as it is.
		/// </summary>
		public virtual unsafe long LaunchDurationMillis {
			[Register ("getLaunchDurationMillis", "()J", "GetGetLaunchDurationMillisHandler")]
			get {
				// Reads the value with InvokeVirtualInt64Method, matching the "()J" return type.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getLaunchDurationMillis.()J", this, null);
			}
			[Register ("setLaunchDurationMillis", "(J)V", "GetSetLaunchDurationMillis_JHandler")]
			set {
				// For example, setting 5000 puts 5000L in the single slot and calls
				// setLaunchDurationMillis(J)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLaunchDurationMillis.(J)V", this, __args);
			}
		}

		/// <summary>
		/// The Logger callbacks pass a Java Logger implementation by reference.
		/// </summary>
		static Delegate? cb_getLogger;
		static IntPtr n_GetLogger (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the Java object behind the managed ILogger as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Logger);
		}
		static Delegate GetGetLoggerHandler ()
		{
			if (cb_getLogger == null)
				cb_getLogger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogger);
			return cb_getLogger;
		}

		/// <summary>
		/// Cached delegate for setLogger(Lcom/bugsnag/android/Logger;)V.
		/// </summary>
		static Delegate? cb_setLogger_Lcom_bugsnag_android_Logger_;
		static void n_SetLogger_Lcom_bugsnag_android_Logger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logger)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed ILogger wrapper for the incoming reference.
			var logger = GetObject<global::Com.Bugsnag.Android.ILogger> (native_logger, JniHandleOwnership.DoNotTransfer)!;
			__this.Logger = logger;
		}
		static Delegate GetSetLogger_Lcom_bugsnag_android_Logger_Handler ()
		{
			if (cb_setLogger_Lcom_bugsnag_android_Logger_ == null)
				cb_setLogger_Lcom_bugsnag_android_Logger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLogger_Lcom_bugsnag_android_Logger_);
			return cb_setLogger_Lcom_bugsnag_android_Logger_;
		}

		/// <summary>
		/// The logger object is held on the Java side. The getter returns a wrapper around the
		/// current one.
		/// </summary>
		public virtual unsafe global::Com.Bugsnag.Android.ILogger Logger {
			[Register ("getLogger", "()Lcom/bugsnag/android/Logger;", "GetGetLoggerHandler")]
			get {
				// TransferLocalRef lets the returned wrapper take over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ILogger> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLogger.()Lcom/bugsnag/android/Logger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLogger", "(Lcom/bugsnag/android/Logger;)V", "GetSetLogger_Lcom_bugsnag_android_Logger_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Casts the interface to Java.Lang.Object to get its handle, so a managed
					// ILogger has to be a Java.Lang.Object subclass. Null is sent as a null
					// reference.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLogger.(Lcom/bugsnag/android/Logger;)V", this, __args);
				} finally {
					// Keeps the logger wrapper alive while Java uses its borrowed handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The int settings follow. Their callbacks carry a jint (I) by value, with no reference
		/// handling.
		/// </summary>
		static Delegate? cb_getMaxBreadcrumbs;
		/// <summary>
		/// Returns the managed MaxBreadcrumbs, so an override can decide what Java reads.
		/// </summary>
		static int n_GetMaxBreadcrumbs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBreadcrumbs;
		}
		static Delegate GetGetMaxBreadcrumbsHandler ()
		{
			if (cb_getMaxBreadcrumbs == null)
				cb_getMaxBreadcrumbs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxBreadcrumbs);
			return cb_getMaxBreadcrumbs;
		}

		/// <summary>
		/// Cached delegate for setMaxBreadcrumbs(I)V.
		/// </summary>
		static Delegate? cb_setMaxBreadcrumbs_I;
		/// <summary>
		/// The Java int goes to the virtual setter unchanged.
		/// </summary>
		static void n_SetMaxBreadcrumbs_I (IntPtr jnienv, IntPtr native__this, int maxBreadcrumbs)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxBreadcrumbs = maxBreadcrumbs;
		}
		static Delegate GetSetMaxBreadcrumbs_IHandler ()
		{
			if (cb_setMaxBreadcrumbs_I == null)
				cb_setMaxBreadcrumbs_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxBreadcrumbs_I);
			return cb_setMaxBreadcrumbs_I;
		}

		/// <summary>
		/// An int setting. This wrapper checks no range, so any int, including 0 or negative
		/// values, reaches setMaxBreadcrumbs as it is.
		/// </summary>
		public virtual unsafe int MaxBreadcrumbs {
			[Register ("getMaxBreadcrumbs", "()I", "GetGetMaxBreadcrumbsHandler")]
			get {
				// Reads with InvokeVirtualInt32Method, which matches the "()I" signature.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxBreadcrumbs.()I", this, null);
			}
			[Register ("setMaxBreadcrumbs", "(I)V", "GetSetMaxBreadcrumbs_IHandler")]
			set {
				// For example, writing 50 puts 50 in the single argument slot of
				// setMaxBreadcrumbs(I)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxBreadcrumbs.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The MaxPersistedEvents callbacks pass an int by value.
		/// </summary>
		static Delegate? cb_getMaxPersistedEvents;
		static int n_GetMaxPersistedEvents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed value, or an override's value, to Java.
			return __this.MaxPersistedEvents;
		}
		static Delegate GetGetMaxPersistedEventsHandler ()
		{
			if (cb_getMaxPersistedEvents == null)
				cb_getMaxPersistedEvents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxPersistedEvents);
			return cb_getMaxPersistedEvents;
		}

		/// <summary>
		/// Cached delegate for setMaxPersistedEvents(I)V.
		/// </summary>
		static Delegate? cb_setMaxPersistedEvents_I;
		static void n_SetMaxPersistedEvents_I (IntPtr jnienv, IntPtr native__this, int maxPersistedEvents)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the Java int through the virtual property.
			__this.MaxPersistedEvents = maxPersistedEvents;
		}
		static Delegate GetSetMaxPersistedEvents_IHandler ()
		{
			if (cb_setMaxPersistedEvents_I == null)
				cb_setMaxPersistedEvents_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxPersistedEvents_I);
			return cb_setMaxPersistedEvents_I;
		}

		/// <summary>
		/// An int limit kept on the Java object. Reads and writes each make one JNI call.
		/// </summary>
		public virtual unsafe int MaxPersistedEvents {
			[Register ("getMaxPersistedEvents", "()I", "GetGetMaxPersistedEventsHandler")]
			get {
				// A getter with no parameters, so null is passed as the argument pointer.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxPersistedEvents.()I", this, null);
			}
			[Register ("setMaxPersistedEvents", "(I)V", "GetSetMaxPersistedEvents_IHandler")]
			set {
				// The value goes to Java unchecked. Any limit is applied only on the Java side, if
				// at all.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxPersistedEvents.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The MaxPersistedSessions callbacks follow the same int pattern as MaxPersistedEvents.
		/// </summary>
		static Delegate? cb_getMaxPersistedSessions;
		static int n_GetMaxPersistedSessions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxPersistedSessions;
		}
		static Delegate GetGetMaxPersistedSessionsHandler ()
		{
			if (cb_getMaxPersistedSessions == null)
				cb_getMaxPersistedSessions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxPersistedSessions);
			return cb_getMaxPersistedSessions;
		}

		/// <summary>
		/// Cached delegate for setMaxPersistedSessions(I)V, created on first use.
		/// </summary>
		static Delegate? cb_setMaxPersistedSessions_I;
		static void n_SetMaxPersistedSessions_I (IntPtr jnienv, IntPtr native__this, int maxPersistedSessions)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxPersistedSessions = maxPersistedSessions;
		}
		static Delegate GetSetMaxPersistedSessions_IHandler ()
		{
			if (cb_setMaxPersistedSessions_I == null)
				cb_setMaxPersistedSessions_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxPersistedSessions_I);
			return cb_setMaxPersistedSessions_I;
		}

		/// <summary>
		/// An int limit forwarded to getMaxPersistedSessions and setMaxPersistedSessions.
		/// </summary>
		public virtual unsafe int MaxPersistedSessions {
			[Register ("getMaxPersistedSessions", "()I", "GetGetMaxPersistedSessionsHandler")]
			get {
				// Reads the current value from Java on every access. Nothing is cached.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxPersistedSessions.()I", this, null);
			}
			[Register ("setMaxPersistedSessions", "(I)V", "GetSetMaxPersistedSessions_IHandler")]
			set {
				// Passes the int by value in the single argument slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxPersistedSessions.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The MaxReportedThreads callbacks carry a primitive int.
		/// </summary>
		static Delegate? cb_getMaxReportedThreads;
		static int n_GetMaxReportedThreads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxReportedThreads;
		}
		static Delegate GetGetMaxReportedThreadsHandler ()
		{
			if (cb_getMaxReportedThreads == null)
				cb_getMaxReportedThreads = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxReportedThreads);
			return cb_getMaxReportedThreads;
		}

		/// <summary>
		/// Cached delegate for setMaxReportedThreads(I)V.
		/// </summary>
		static Delegate? cb_setMaxReportedThreads_I;
		static void n_SetMaxReportedThreads_I (IntPtr jnienv, IntPtr native__this, int maxReportedThreads)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxReportedThreads = maxReportedThreads;
		}
		static Delegate GetSetMaxReportedThreads_IHandler ()
		{
			if (cb_setMaxReportedThreads_I == null)
				cb_setMaxReportedThreads_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxReportedThreads_I);
			return cb_setMaxReportedThreads_I;
		}

		/// <summary>
		/// An int setting forwarded to Java with no managed validation.
		/// </summary>
		public virtual unsafe int MaxReportedThreads {
			[Register ("getMaxReportedThreads", "()I", "GetGetMaxReportedThreadsHandler")]
			get {
				// Returns whatever the Java getter reports, as a C# int.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxReportedThreads.()I", this, null);
			}
			[Register ("setMaxReportedThreads", "(I)V", "GetSetMaxReportedThreads_IHandler")]
			set {
				// For example, writing 200 sends 200 as the jint argument of
				// setMaxReportedThreads.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxReportedThreads.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The MaxStringValueLength callbacks carry a primitive int.
		/// </summary>
		static Delegate? cb_getMaxStringValueLength;
		static int n_GetMaxStringValueLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxStringValueLength;
		}
		static Delegate GetGetMaxStringValueLengthHandler ()
		{
			if (cb_getMaxStringValueLength == null)
				cb_getMaxStringValueLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxStringValueLength);
			return cb_getMaxStringValueLength;
		}

		/// <summary>
		/// Cached delegate for setMaxStringValueLength(I)V.
		/// </summary>
		static Delegate? cb_setMaxStringValueLength_I;
		static void n_SetMaxStringValueLength_I (IntPtr jnienv, IntPtr native__this, int maxStringValueLength)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxStringValueLength = maxStringValueLength;
		}
		static Delegate GetSetMaxStringValueLength_IHandler ()
		{
			if (cb_setMaxStringValueLength_I == null)
				cb_setMaxStringValueLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxStringValueLength_I);
			return cb_setMaxStringValueLength_I;
		}

		/// <summary>
		/// An int setting forwarded to getMaxStringValueLength and setMaxStringValueLength.
		/// </summary>
		public virtual unsafe int MaxStringValueLength {
			[Register ("getMaxStringValueLength", "()I", "GetGetMaxStringValueLengthHandler")]
			get {
				// One JNI int call per read.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxStringValueLength.()I", this, null);
			}
			[Register ("setMaxStringValueLength", "(I)V", "GetSetMaxStringValueLength_IHandler")]
			set {
				// Sends the int unchanged. Values are checked, if at all, only by the Java setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxStringValueLength.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The PersistUser callbacks carry a primitive boolean.
		/// </summary>
		static Delegate? cb_getPersistUser;
		static bool n_GetPersistUser (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PersistUser;
		}
		static Delegate GetGetPersistUserHandler ()
		{
			if (cb_getPersistUser == null)
				cb_getPersistUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetPersistUser);
			return cb_getPersistUser;
		}

		/// <summary>
		/// Cached delegate for setPersistUser(Z)V.
		/// </summary>
		static Delegate? cb_setPersistUser_Z;
		static void n_SetPersistUser_Z (IntPtr jnienv, IntPtr native__this, bool persistUser)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PersistUser = persistUser;
		}
		static Delegate GetSetPersistUser_ZHandler ()
		{
			if (cb_setPersistUser_Z == null)
				cb_setPersistUser_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPersistUser_Z);
			return cb_setPersistUser_Z;
		}

		/// <summary>
		/// A boolean setting forwarded to getPersistUser and setPersistUser.
		/// </summary>
		public virtual unsafe bool PersistUser {
			[Register ("getPersistUser", "()Z", "GetGetPersistUserHandler")]
			get {
				// Reads the flag from Java each time it is accessed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getPersistUser.()Z", this, null);
			}
			[Register ("setPersistUser", "(Z)V", "GetSetPersistUser_ZHandler")]
			set {
				// The bool is passed by value, and no cleanup is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPersistUser.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The PersistenceDirectory callbacks pass a java.io.File by reference.
		/// </summary>
		static Delegate? cb_getPersistenceDirectory;
		static IntPtr n_GetPersistenceDirectory (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java File behind the managed value.
			return JNIEnv.ToLocalJniHandle (__this.PersistenceDirectory);
		}
		static Delegate GetGetPersistenceDirectoryHandler ()
		{
			if (cb_getPersistenceDirectory == null)
				cb_getPersistenceDirectory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPersistenceDirectory);
			return cb_getPersistenceDirectory;
		}

		/// <summary>
		/// Cached delegate for setPersistenceDirectory(Ljava/io/File;)V.
		/// </summary>
		static Delegate? cb_setPersistenceDirectory_Ljava_io_File_;
		static void n_SetPersistenceDirectory_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_directory)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming File reference without taking it over.
			var directory = GetObject<global::Java.IO.File> (native_directory, JniHandleOwnership.DoNotTransfer)!;
			__this.PersistenceDirectory = directory;
		}
		static Delegate GetSetPersistenceDirectory_Ljava_io_File_Handler ()
		{
			if (cb_setPersistenceDirectory_Ljava_io_File_ == null)
				cb_setPersistenceDirectory_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPersistenceDirectory_Ljava_io_File_);
			return cb_setPersistenceDirectory_Ljava_io_File_;
		}

		/// <summary>
		/// Declared nullable: the getter may return null, and null may be assigned.
		/// </summary>
		public virtual unsafe global::Java.IO.File? PersistenceDirectory {
			[Register ("getPersistenceDirectory", "()Ljava/io/File;", "GetGetPersistenceDirectoryHandler")]
			get {
				// Returns null when Java returns no File. Otherwise it returns a wrapper that owns
				// the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPersistenceDirectory.()Ljava/io/File;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPersistenceDirectory", "(Ljava/io/File;)V", "GetSetPersistenceDirectory_Ljava_io_File_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null sends IntPtr.Zero, which Java receives as a null File.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPersistenceDirectory.(Ljava/io/File;)V", this, __args);
				} finally {
					// The File wrapper stays alive until setPersistenceDirectory has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The ProjectPackages callbacks carry a java.util.Set of Java strings.
		/// </summary>
		static Delegate? cb_getProjectPackages;
		static IntPtr n_GetProjectPackages (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string collection into a local Java set for the caller.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.ProjectPackages);
		}
		static Delegate GetGetProjectPackagesHandler ()
		{
			if (cb_getProjectPackages == null)
				cb_getProjectPackages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProjectPackages);
			return cb_getProjectPackages;
		}

		/// <summary>
		/// Cached delegate for setProjectPackages(Ljava/util/Set;)V.
		/// </summary>
		static Delegate? cb_setProjectPackages_Ljava_util_Set_;
		static void n_SetProjectPackages_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_projectPackages)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java set as ICollection<string> without copying it.
			global::System.Collections.Generic.ICollection<string>? projectPackages = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_projectPackages, JniHandleOwnership.DoNotTransfer);
			__this.ProjectPackages = projectPackages!;
		}
		static Delegate GetSetProjectPackages_Ljava_util_Set_Handler ()
		{
			if (cb_setProjectPackages_Ljava_util_Set_ == null)
				cb_setProjectPackages_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProjectPackages_Ljava_util_Set_);
			return cb_setProjectPackages_Ljava_util_Set_;
		}

		/// <summary>
		/// A set of package names, converted through JavaSet&lt;string&gt; in both directions.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> ProjectPackages {
			[Register ("getProjectPackages", "()Ljava/util/Set;", "GetGetProjectPackagesHandler")]
			get {
				// Returns a live wrapper over the Java set, not a snapshot.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProjectPackages.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setProjectPackages", "(Ljava/util/Set;)V", "GetSetProjectPackages_Ljava_util_Set_Handler")]
			set {
				// Builds a Java set holding the given strings. For example, three names become a
				// three-element Java set.
				var native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setProjectPackages.(Ljava/util/Set;)V", this, __args);
				} finally {
					// The set reference is released first, then the managed collection is kept
					// alive past that point.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The RedactedKeys callbacks carry a java.util.Set of Pattern objects, like
		/// DiscardClasses.
		/// </summary>
		static Delegate? cb_getRedactedKeys;
		static IntPtr n_GetRedactedKeys (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed Pattern collection into a local Java set.
			return global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.ToLocalJniHandle (__this.RedactedKeys);
		}
		static Delegate GetGetRedactedKeysHandler ()
		{
			if (cb_getRedactedKeys == null)
				cb_getRedactedKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRedactedKeys);
			return cb_getRedactedKeys;
		}

		/// <summary>
		/// Cached delegate for setRedactedKeys(Ljava/util/Set;)V.
		/// </summary>
		static Delegate? cb_setRedactedKeys_Ljava_util_Set_;
		static void n_SetRedactedKeys_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_redactedKeys)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java set without taking ownership of it.
			global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern>? redactedKeys = global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.FromJniHandle (native_redactedKeys, JniHandleOwnership.DoNotTransfer);
			__this.RedactedKeys = redactedKeys!;
		}
		static Delegate GetSetRedactedKeys_Ljava_util_Set_Handler ()
		{
			if (cb_setRedactedKeys_Ljava_util_Set_ == null)
				cb_setRedactedKeys_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRedactedKeys_Ljava_util_Set_);
			return cb_setRedactedKeys_Ljava_util_Set_;
		}

		/// <summary>
		/// A set of Pattern objects, converted through JavaSet&lt;Pattern&gt;.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern> RedactedKeys {
			[Register ("getRedactedKeys", "()Ljava/util/Set;", "GetGetRedactedKeysHandler")]
			get {
				// The TransferLocalRef wrapper owns the returned set reference.
				return global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRedactedKeys.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setRedactedKeys", "(Ljava/util/Set;)V", "GetSetRedactedKeys_Ljava_util_Set_Handler")]
			set {
				// Creates the Java set argument for setRedactedKeys. It is deleted in finally.
				var native_value = global::Android.Runtime.JavaSet<global::Java.Util.Regex.Pattern>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setRedactedKeys.(Ljava/util/Set;)V", this, __args);
				} finally {
					// Cleanup runs even when the setter throws, so a failed write leaves no local
					// reference behind.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The ReleaseStage callbacks carry a Java String, like ApiKey.
		/// </summary>
		static Delegate? cb_getReleaseStage;
		static IntPtr n_GetReleaseStage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ReleaseStage as a new local Java string.
			return JNIEnv.NewString (__this.ReleaseStage);
		}
		static Delegate GetGetReleaseStageHandler ()
		{
			if (cb_getReleaseStage == null)
				cb_getReleaseStage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReleaseStage);
			return cb_getReleaseStage;
		}

		/// <summary>
		/// Cached delegate for setReleaseStage(Ljava/lang/String;)V.
		/// </summary>
		static Delegate? cb_setReleaseStage_Ljava_lang_String_;
		static void n_SetReleaseStage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_releaseStage)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming text and leaves the reference with the caller.
			string releaseStage = JNIEnv.GetString (native_releaseStage, JniHandleOwnership.DoNotTransfer)!;
			__this.ReleaseStage = releaseStage;
		}
		static Delegate GetSetReleaseStage_Ljava_lang_String_Handler ()
		{
			if (cb_setReleaseStage_Ljava_lang_String_ == null)
				cb_setReleaseStage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReleaseStage_Ljava_lang_String_);
			return cb_setReleaseStage_Ljava_lang_String_;
		}

		/// <summary>
		/// A string setting forwarded to getReleaseStage and setReleaseStage.
		/// </summary>
		public virtual unsafe string ReleaseStage {
			[Register ("getReleaseStage", "()Ljava/lang/String;", "GetGetReleaseStageHandler")]
			get {
				// GetString frees the result reference once it has copied the text.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getReleaseStage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setReleaseStage", "(Ljava/lang/String;)V", "GetSetReleaseStage_Ljava_lang_String_Handler")]
			set {
				// Creates a local Java string for the single argument of setReleaseStage.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setReleaseStage.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the string reference after the call, even on failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The SendLaunchCrashesSynchronously callbacks carry a primitive boolean.
		/// </summary>
		static Delegate? cb_getSendLaunchCrashesSynchronously;
		static bool n_GetSendLaunchCrashesSynchronously (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed flag to Java by value.
			return __this.SendLaunchCrashesSynchronously;
		}
		static Delegate GetGetSendLaunchCrashesSynchronouslyHandler ()
		{
			if (cb_getSendLaunchCrashesSynchronously == null)
				cb_getSendLaunchCrashesSynchronously = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetSendLaunchCrashesSynchronously);
			return cb_getSendLaunchCrashesSynchronously;
		}

		/// <summary>
		/// Cached delegate for setSendLaunchCrashesSynchronously(Z)V.
		/// </summary>
		static Delegate? cb_setSendLaunchCrashesSynchronously_Z;
		static void n_SetSendLaunchCrashesSynchronously_Z (IntPtr jnienv, IntPtr native__this, bool sendLaunchCrashesSynchronously)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the Java flag through the virtual property.
			__this.SendLaunchCrashesSynchronously = sendLaunchCrashesSynchronously;
		}
		static Delegate GetSetSendLaunchCrashesSynchronously_ZHandler ()
		{
			if (cb_setSendLaunchCrashesSynchronously_Z == null)
				cb_setSendLaunchCrashesSynchronously_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSendLaunchCrashesSynchronously_Z);
			return cb_setSendLaunchCrashesSynchronously_Z;
		}

		/// <summary>
		/// A boolean setting forwarded to getSendLaunchCrashesSynchronously and
		/// setSendLaunchCrashesSynchronously.
		/// </summary>
		public virtual unsafe bool SendLaunchCrashesSynchronously {
			[Register ("getSendLaunchCrashesSynchronously", "()Z", "GetGetSendLaunchCrashesSynchronouslyHandler")]
			get {
				// A single JNI boolean call per read.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getSendLaunchCrashesSynchronously.()Z", this, null);
			}
			[Register ("setSendLaunchCrashesSynchronously", "(Z)V", "GetSetSendLaunchCrashesSynchronously_ZHandler")]
			set {
				// Sends the flag by value in one argument slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSendLaunchCrashesSynchronously.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The SendThreads callbacks pass a ThreadSendPolicy object by reference.
		/// </summary>
		static Delegate? cb_getSendThreads;
		static IntPtr n_GetSendThreads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the Java object behind the managed ThreadSendPolicy as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.SendThreads);
		}
		static Delegate GetGetSendThreadsHandler ()
		{
			if (cb_getSendThreads == null)
				cb_getSendThreads = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSendThreads);
			return cb_getSendThreads;
		}

		/// <summary>
		/// Cached delegate for setSendThreads(Lcom/bugsnag/android/ThreadSendPolicy;)V.
		/// </summary>
		static Delegate? cb_setSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_;
		static void n_SetSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendThreads)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed wrapper for the incoming ThreadSendPolicy.
			var sendThreads = GetObject<global::Com.Bugsnag.Android.ThreadSendPolicy> (native_sendThreads, JniHandleOwnership.DoNotTransfer)!;
			__this.SendThreads = sendThreads;
		}
		static Delegate GetSetSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_Handler ()
		{
			if (cb_setSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_ == null)
				cb_setSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_);
			return cb_setSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_;
		}

		/// <summary>
		/// ThreadSendPolicy is passed as an object reference, not as a number, so reads return
		/// wrappers around Java objects.
		/// </summary>
		public virtual unsafe global::Com.Bugsnag.Android.ThreadSendPolicy SendThreads {
			[Register ("getSendThreads", "()Lcom/bugsnag/android/ThreadSendPolicy;", "GetGetSendThreadsHandler")]
			get {
				// The wrapper takes over the local reference returned by getSendThreads.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ThreadSendPolicy> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSendThreads.()Lcom/bugsnag/android/ThreadSendPolicy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSendThreads", "(Lcom/bugsnag/android/ThreadSendPolicy;)V", "GetSetSendThreads_Lcom_bugsnag_android_ThreadSendPolicy_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the policy's own handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSendThreads.(Lcom/bugsnag/android/ThreadSendPolicy;)V", this, __args);
				} finally {
					// Keeps the policy wrapper reachable for the duration of the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The Telemetry callbacks carry a java.util.Set of Telemetry objects.
		/// </summary>
		static Delegate? cb_getTelemetry;
		static IntPtr n_GetTelemetry (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Telemetry collection into a local Java set.
			return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.Telemetry>.ToLocalJniHandle (__this.Telemetry);
		}
		static Delegate GetGetTelemetryHandler ()
		{
			if (cb_getTelemetry == null)
				cb_getTelemetry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTelemetry);
			return cb_getTelemetry;
		}

		/// <summary>
		/// Cached delegate for setTelemetry(Ljava/util/Set;)V.
		/// </summary>
		static Delegate? cb_setTelemetry_Ljava_util_Set_;
		static void n_SetTelemetry_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_telemetry)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java set without copying or taking ownership.
			global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.Telemetry>? telemetry = global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.Telemetry>.FromJniHandle (native_telemetry, JniHandleOwnership.DoNotTransfer);
			__this.Telemetry = telemetry!;
		}
		static Delegate GetSetTelemetry_Ljava_util_Set_Handler ()
		{
			if (cb_setTelemetry_Ljava_util_Set_ == null)
				cb_setTelemetry_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTelemetry_Ljava_util_Set_);
			return cb_setTelemetry_Ljava_util_Set_;
		}

		/// <summary>
		/// A set-valued setting converted through JavaSet&lt;Telemetry&gt; in both directions.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.Telemetry> Telemetry {
			[Register ("getTelemetry", "()Ljava/util/Set;", "GetGetTelemetryHandler")]
			get {
				// Returns a live wrapper over the returned Java set.
				return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.Telemetry>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTelemetry.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setTelemetry", "(Ljava/util/Set;)V", "GetSetTelemetry_Ljava_util_Set_Handler")]
			set {
				// Builds the Java set argument from the value's elements.
				var native_value = global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.Telemetry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTelemetry.(Ljava/util/Set;)V", this, __args);
				} finally {
					// Deletes the set reference, then keeps the managed collection alive until
					// this point.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The ThreadCollectionTimeLimitMillis callbacks carry a 64-bit jlong.
		/// </summary>
		static Delegate? cb_getThreadCollectionTimeLimitMillis;
		static long n_GetThreadCollectionTimeLimitMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed long to Java by value.
			return __this.ThreadCollectionTimeLimitMillis;
		}
		static Delegate GetGetThreadCollectionTimeLimitMillisHandler ()
		{
			if (cb_getThreadCollectionTimeLimitMillis == null)
				cb_getThreadCollectionTimeLimitMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetThreadCollectionTimeLimitMillis);
			return cb_getThreadCollectionTimeLimitMillis;
		}

		/// <summary>
		/// Cached delegate for setThreadCollectionTimeLimitMillis(J)V.
		/// </summary>
		static Delegate? cb_setThreadCollectionTimeLimitMillis_J;
		static void n_SetThreadCollectionTimeLimitMillis_J (IntPtr jnienv, IntPtr native__this, long threadCollectionTimeLimitMillis)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the Java long through the virtual property.
			__this.ThreadCollectionTimeLimitMillis = threadCollectionTimeLimitMillis;
		}
		static Delegate GetSetThreadCollectionTimeLimitMillis_JHandler ()
		{
			if (cb_setThreadCollectionTimeLimitMillis_J == null)
				cb_setThreadCollectionTimeLimitMillis_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetThreadCollectionTimeLimitMillis_J);
			return cb_setThreadCollectionTimeLimitMillis_J;
		}

		/// <summary>
		/// A millisecond limit stored as a long on the Java object. This wrapper does not check its
		/// range.
		/// </summary>
		public virtual unsafe long ThreadCollectionTimeLimitMillis {
			[Register ("getThreadCollectionTimeLimitMillis", "()J", "GetGetThreadCollectionTimeLimitMillisHandler")]
			get {
				// Reads with InvokeVirtualInt64Method to match the "()J" return type.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getThreadCollectionTimeLimitMillis.()J", this, null);
			}
			[Register ("setThreadCollectionTimeLimitMillis", "(J)V", "GetSetThreadCollectionTimeLimitMillis_JHandler")]
			set {
				// For example, writing 1000 sends 1000L as the only jlong argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setThreadCollectionTimeLimitMillis.(J)V", this, __args);
			}
		}

		/// <summary>
		/// User has only a getter callback, because the Java class exposes no single-argument
		/// setUser. Writes go through SetUser(id, email, name).
		/// </summary>
		static Delegate? cb_getUser;
		static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the Java object behind the managed User as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.User);
		}
		static Delegate GetGetUserHandler ()
		{
			if (cb_getUser == null)
				cb_getUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUser);
			return cb_getUser;
		}

		/// <summary>
		/// Read-only in C#. To change the user, call SetUser, which takes three strings.
		/// </summary>
		public virtual unsafe global::Com.Bugsnag.Android.User User {
			[Register ("getUser", "()Lcom/bugsnag/android/User;", "GetGetUserHandler")]
			get {
				// Wraps the User object Java returns. Changes made through it act on that Java
				// object.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.User> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUser.()Lcom/bugsnag/android/User;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The VersionCode callbacks pass a boxed java.lang.Integer, so null can cross in both
		/// directions.
		/// </summary>
		static Delegate? cb_getVersionCode;
		static IntPtr n_GetVersionCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java Integer behind the managed value.
			return JNIEnv.ToLocalJniHandle (__this.VersionCode);
		}
		static Delegate GetGetVersionCodeHandler ()
		{
			if (cb_getVersionCode == null)
				cb_getVersionCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersionCode);
			return cb_getVersionCode;
		}

		/// <summary>
		/// Cached delegate for setVersionCode(Ljava/lang/Integer;)V.
		/// </summary>
		static Delegate? cb_setVersionCode_Ljava_lang_Integer_;
		static void n_SetVersionCode_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_versionCode)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the incoming Integer reference to a managed Java.Lang.Integer wrapper.
			var versionCode = GetObject<global::Java.Lang.Integer> (native_versionCode, JniHandleOwnership.DoNotTransfer)!;
			__this.VersionCode = versionCode;
		}
		static Delegate GetSetVersionCode_Ljava_lang_Integer_Handler ()
		{
			if (cb_setVersionCode_Ljava_lang_Integer_ == null)
				cb_setVersionCode_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVersionCode_Ljava_lang_Integer_);
			return cb_setVersionCode_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Typed as a nullable Java.Lang.Integer, not int. A value such as 3 has to be wrapped as
		/// new Java.Lang.Integer(3), and null clears it.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? VersionCode {
			[Register ("getVersionCode", "()Ljava/lang/Integer;", "GetGetVersionCodeHandler")]
			get {
				// Returns null when Java returns no Integer. Otherwise it returns a wrapper that
				// owns the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getVersionCode.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setVersionCode", "(Ljava/lang/Integer;)V", "GetSetVersionCode_Ljava_lang_Integer_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, and a non-null Integer passes its own handle.
					__args [0] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setVersionCode.(Ljava/lang/Integer;)V", this, __args);
				} finally {
					// The Integer wrapper stays alive until setVersionCode has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// From here on, the callbacks serve the methods: each handler is named in its method's
		/// Register attribute and forwards a Java override call to the C# virtual method.
		/// </summary>
		static Delegate? cb_addFeatureFlag_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the one-string addFeatureFlag overload once and caches it in
		/// the field above.
		/// </summary>
		static Delegate GetAddFeatureFlag_Ljava_lang_String_Handler ()
		{
			if (cb_addFeatureFlag_Ljava_lang_String_ == null)
				cb_addFeatureFlag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeatureFlag_Ljava_lang_String_);
			return cb_addFeatureFlag_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides AddFeatureFlag(string). The name's
		/// text is copied and the reference is left with the caller.
		/// </summary>
		static void n_AddFeatureFlag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			__this.AddFeatureFlag (name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the two-string addFeatureFlag overload. The Java signature tells the
		/// overloads apart, so each needs its own field and handler.
		/// </summary>
		static Delegate? cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddFeatureFlag_Ljava_lang_String_Ljava_lang_String_);
			return cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps both Java strings, then calls the two-argument C# overload.
		/// </summary>
		static void n_AddFeatureFlag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_variant)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			// The variant is copied the same way as the name. The ! only silences the nullable
			// warning.
			string variant = JNIEnv.GetString (native_variant, JniHandleOwnership.DoNotTransfer)!;
			__this.AddFeatureFlag (name, variant);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addFeatureFlags(Ljava/lang/Iterable;)V.
		/// </summary>
		static Delegate? cb_addFeatureFlags_Ljava_lang_Iterable_;
#pragma warning disable 0169
		static Delegate GetAddFeatureFlags_Ljava_lang_Iterable_Handler ()
		{
			if (cb_addFeatureFlags_Ljava_lang_Iterable_ == null)
				cb_addFeatureFlags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeatureFlags_Ljava_lang_Iterable_);
			return cb_addFeatureFlags_Ljava_lang_Iterable_;
		}

		/// <summary>
		/// Receives a Java Iterable of feature flags for a managed override of AddFeatureFlags.
		/// </summary>
		static void n_AddFeatureFlags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_featureFlags)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Iterable as IIterable without taking over the caller's reference.
			var featureFlags = GetObject<global::Java.Lang.IIterable> (native_featureFlags, JniHandleOwnership.DoNotTransfer);
			__this.AddFeatureFlags (featureFlags!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the three-argument addMetadata(String, String, Object) overload.
		/// </summary>
		static Delegate? cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetAddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_);
			return cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
		}

		/// <summary>
		/// Forwards Java's three-argument addMetadata to the C# override. The section and key
		/// become C# strings.
		/// </summary>
		static void n_AddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key, IntPtr native_value)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// No ! here: the value parameter is nullable, so a null Java object reaches
			// AddMetadata as null.
			var value = GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddMetadata (section, key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addMetadata(String, Map).
		/// </summary>
		static Delegate? cb_addMetadata_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetAddMetadata_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_addMetadata_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_addMetadata_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddMetadata_Ljava_lang_String_Ljava_util_Map_);
			return cb_addMetadata_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Forwards the map overload of addMetadata. The Java map is wrapped as a dictionary, not
		/// copied.
		/// </summary>
		static void n_AddMetadata_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_value)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			// JavaDictionary.FromJniHandle gives an IDictionary view over the Java map and leaves
			// the reference with the caller.
			global::System.Collections.Generic.IDictionary<string, object>? value = global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddMetadata (section, value!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addOnBreadcrumb(OnBreadcrumbCallback).
		/// </summary>
		static Delegate? cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
#pragma warning disable 0169
		static Delegate GetAddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler ()
		{
			if (cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ == null)
				cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_);
			return cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
		}

		/// <summary>
		/// Wraps the incoming callback object, then passes it to the C# AddOnBreadcrumb override.
		/// </summary>
		static void n_AddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onBreadcrumb)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onBreadcrumb = GetObject<global::Com.Bugsnag.Android.IOnBreadcrumbCallback> (native_onBreadcrumb, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnBreadcrumb (onBreadcrumb);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addOnError(OnErrorCallback).
		/// </summary>
		static Delegate? cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_;
#pragma warning disable 0169
		static Delegate GetAddOnError_Lcom_bugsnag_android_OnErrorCallback_Handler ()
		{
			if (cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_ == null)
				cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnError_Lcom_bugsnag_android_OnErrorCallback_);
			return cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_;
		}

		/// <summary>
		/// Resolves the Java callback to its managed wrapper before calling AddOnError.
		/// </summary>
		static void n_AddOnError_Lcom_bugsnag_android_OnErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onError)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onError = GetObject<global::Com.Bugsnag.Android.IOnErrorCallback> (native_onError, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnError (onError);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addOnSend(OnSendCallback).
		/// </summary>
		static Delegate? cb_addOnSend_Lcom_bugsnag_android_OnSendCallback_;
#pragma warning disable 0169
		static Delegate GetAddOnSend_Lcom_bugsnag_android_OnSendCallback_Handler ()
		{
			if (cb_addOnSend_Lcom_bugsnag_android_OnSendCallback_ == null)
				cb_addOnSend_Lcom_bugsnag_android_OnSendCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnSend_Lcom_bugsnag_android_OnSendCallback_);
			return cb_addOnSend_Lcom_bugsnag_android_OnSendCallback_;
		}

		/// <summary>
		/// Forwards Java's addOnSend to the C# override with the resolved callback wrapper.
		/// </summary>
		static void n_AddOnSend_Lcom_bugsnag_android_OnSendCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSend)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onSend = GetObject<global::Com.Bugsnag.Android.IOnSendCallback> (native_onSend, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnSend (onSend);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addOnSession(OnSessionCallback).
		/// </summary>
		static Delegate? cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_;
#pragma warning disable 0169
		static Delegate GetAddOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler ()
		{
			if (cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_ == null)
				cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnSession_Lcom_bugsnag_android_OnSessionCallback_);
			return cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_;
		}

		/// <summary>
		/// Resolves the callback reference and calls the managed AddOnSession.
		/// </summary>
		static void n_AddOnSession_Lcom_bugsnag_android_OnSessionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSession)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onSession = GetObject<global::Com.Bugsnag.Android.IOnSessionCallback> (native_onSession, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnSession (onSession);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addPlugin(Plugin).
		/// </summary>
		static Delegate? cb_addPlugin_Lcom_bugsnag_android_Plugin_;
#pragma warning disable 0169
		static Delegate GetAddPlugin_Lcom_bugsnag_android_Plugin_Handler ()
		{
			if (cb_addPlugin_Lcom_bugsnag_android_Plugin_ == null)
				cb_addPlugin_Lcom_bugsnag_android_Plugin_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPlugin_Lcom_bugsnag_android_Plugin_);
			return cb_addPlugin_Lcom_bugsnag_android_Plugin_;
		}

		/// <summary>
		/// Finds or creates the managed IPlugin wrapper, then calls AddPlugin.
		/// </summary>
		static void n_AddPlugin_Lcom_bugsnag_android_Plugin_ (IntPtr jnienv, IntPtr native__this, IntPtr native_plugin)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var plugin = GetObject<global::Com.Bugsnag.Android.IPlugin> (native_plugin, JniHandleOwnership.DoNotTransfer)!;
			__this.AddPlugin (plugin);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for clearFeatureFlag(String).
		/// </summary>
		static Delegate? cb_clearFeatureFlag_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClearFeatureFlag_Ljava_lang_String_Handler ()
		{
			if (cb_clearFeatureFlag_Ljava_lang_String_ == null)
				cb_clearFeatureFlag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearFeatureFlag_Ljava_lang_String_);
			return cb_clearFeatureFlag_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the flag name and calls the managed ClearFeatureFlag.
		/// </summary>
		static void n_ClearFeatureFlag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearFeatureFlag (name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for clearFeatureFlags(), which has no arguments beyond the environment
		/// and target.
		/// </summary>
		static Delegate? cb_clearFeatureFlags;
#pragma warning disable 0169
		static Delegate GetClearFeatureFlagsHandler ()
		{
			if (cb_clearFeatureFlags == null)
				cb_clearFeatureFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearFeatureFlags);
			return cb_clearFeatureFlags;
		}

		/// <summary>
		/// With no arguments to convert, this only resolves the target object and forwards the
		/// call.
		/// </summary>
		static void n_ClearFeatureFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearFeatureFlags ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the one-string clearMetadata overload.
		/// </summary>
		static Delegate? cb_clearMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClearMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_clearMetadata_Ljava_lang_String_ == null)
				cb_clearMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearMetadata_Ljava_lang_String_);
			return cb_clearMetadata_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the section name and calls the managed ClearMetadata(string).
		/// </summary>
		static void n_ClearMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearMetadata (section);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for clearMetadata(String, String).
		/// </summary>
		static Delegate? cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClearMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ClearMetadata_Ljava_lang_String_Ljava_lang_String_);
			return cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both the section and the key before calling the two-argument ClearMetadata.
		/// </summary>
		static void n_ClearMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearMetadata (section, key);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getMetadata(String), which returns a Java Map.
		/// </summary>
		static Delegate? cb_getMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_getMetadata_Ljava_lang_String_ == null)
				cb_getMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMetadata_Ljava_lang_String_);
			return cb_getMetadata_Ljava_lang_String_;
		}

		/// <summary>
		/// Serves Java's getMetadata(section) from a managed override and converts the result back
		/// to a Java map.
		/// </summary>
		static IntPtr n_GetMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			// JavaDictionary.ToLocalJniHandle turns the returned IDictionary into a new local
			// java.util.Map reference for the Java caller.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.GetMetadata (section));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getMetadata(String, String), which returns a single Java Object.
		/// </summary>
		static Delegate? cb_getMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetMetadata_Ljava_lang_String_Ljava_lang_String_);
			return cb_getMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Serves Java's two-argument getMetadata from the C# override.
		/// </summary>
		static IntPtr n_GetMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string section = JNIEnv.GetString (native_section, JniHandleOwnership.DoNotTransfer)!;
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the Java object behind the managed result.
			return JNIEnv.ToLocalJniHandle (__this.GetMetadata (section, key));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removeOnBreadcrumb(OnBreadcrumbCallback).
		/// </summary>
		static Delegate? cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler ()
		{
			if (cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ == null)
				cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_);
			return cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
		}

		/// <summary>
		/// Resolves the Java callback to its managed wrapper and calls RemoveOnBreadcrumb.
		/// </summary>
		static void n_RemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onBreadcrumb)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onBreadcrumb = GetObject<global::Com.Bugsnag.Android.IOnBreadcrumbCallback> (native_onBreadcrumb, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOnBreadcrumb (onBreadcrumb);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removeOnError(OnErrorCallback).
		/// </summary>
		static Delegate? cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveOnError_Lcom_bugsnag_android_OnErrorCallback_Handler ()
		{
			if (cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_ == null)
				cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnError_Lcom_bugsnag_android_OnErrorCallback_);
			return cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_;
		}

		/// <summary>
		/// Forwards Java's removeOnError with the resolved callback.
		/// </summary>
		static void n_RemoveOnError_Lcom_bugsnag_android_OnErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onError)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onError = GetObject<global::Com.Bugsnag.Android.IOnErrorCallback> (native_onError, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOnError (onError);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removeOnSend(OnSendCallback).
		/// </summary>
		static Delegate? cb_removeOnSend_Lcom_bugsnag_android_OnSendCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveOnSend_Lcom_bugsnag_android_OnSendCallback_Handler ()
		{
			if (cb_removeOnSend_Lcom_bugsnag_android_OnSendCallback_ == null)
				cb_removeOnSend_Lcom_bugsnag_android_OnSendCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnSend_Lcom_bugsnag_android_OnSendCallback_);
			return cb_removeOnSend_Lcom_bugsnag_android_OnSendCallback_;
		}

		/// <summary>
		/// Forwards Java's removeOnSend with the resolved callback.
		/// </summary>
		static void n_RemoveOnSend_Lcom_bugsnag_android_OnSendCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSend)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onSend = GetObject<global::Com.Bugsnag.Android.IOnSendCallback> (native_onSend, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOnSend (onSend);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removeOnSession(OnSessionCallback).
		/// </summary>
		static Delegate? cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler ()
		{
			if (cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_ == null)
				cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_);
			return cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_;
		}

		/// <summary>
		/// Forwards Java's removeOnSession with the resolved callback.
		/// </summary>
		static void n_RemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSession)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onSession = GetObject<global::Com.Bugsnag.Android.IOnSessionCallback> (native_onSession, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOnSession (onSession);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setUser(String, String, String), the only way to write the user.
		/// </summary>
		static Delegate? cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies all three Java strings, in parameter order, before calling the managed SetUser.
		/// </summary>
		static void n_SetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_email, IntPtr native_name)
		{
			var __this = GetObject<Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			string email = JNIEnv.GetString (native_email, JniHandleOwnership.DoNotTransfer)!;
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			// The strings reach the override in the order id, email, name, matching the Java
			// signature.
			__this.SetUser (id, email, name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;)V", "GetAddFeatureFlag_Ljava_lang_String_Handler")]
		public virtual unsafe void AddFeatureFlag (string name)
		{
			// From here down are the outbound methods. Each one converts its arguments, calls the
			// Java method of the same name and releases what it created. This one builds the
			// single flag name as a local Java string.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue(native_name);
				// The key "addFeatureFlag.(Ljava/lang/String;)V" selects the one-argument
				// overload. Changing the signature text would bind the two-argument one or fail.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFeatureFlag.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the name's local reference whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addFeatureFlag", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddFeatureFlag (string name, string variant)
		{
			// Both strings are created before the call. For example, ("dark-mode", "on") produces
			// two local references, in argument slots 0 and 1.
			var native_name = JNIEnv.NewString (name);
			var native_variant = JNIEnv.NewString (variant);
			try {
				// Two argument slots, matching the "(Ljava/lang/String;Ljava/lang/String;)V"
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue(native_name);
				__args [1] = new JniArgumentValue(native_variant);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFeatureFlag.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both local references are deleted, in the order they were created.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_variant);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addFeatureFlags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
		[Register ("addFeatureFlags", "(Ljava/lang/Iterable;)V", "GetAddFeatureFlags_Ljava_lang_Iterable_Handler")]
		public virtual unsafe void AddFeatureFlags (global::Java.Lang.IIterable featureFlags)
		{
			// The iterable is passed by its existing handle, so nothing has to be deleted, only
			// kept alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference. Otherwise IIterable has to be backed by a
				// Java.Lang.Object to supply a handle.
				__args [0] = new JniArgumentValue (((object) featureFlags) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) featureFlags).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFeatureFlags.(Ljava/lang/Iterable;)V", this, __args);
			} finally {
				// Keeps the iterable wrapper alive until Java has finished reading through it.
				global::System.GC.KeepAlive (featureFlags);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addMetadata' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
		[Register ("addMetadata", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "GetAddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler")]
		public virtual unsafe void AddMetadata (string section, string key, global::Java.Lang.Object? value)
		{
			// The section and key become local Java strings. The value is passed by its existing
			// handle instead.
			var native_section = JNIEnv.NewString (section);
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue(native_section);
				__args [1] = new JniArgumentValue(native_key);
				// A null value is sent as a null Java reference, since the parameter is declared
				// nullable.
				__args [2] = new JniArgumentValue (((object) value) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addMetadata.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", this, __args);
			} finally {
				// The two string references are deleted. The value's handle was borrowed, so it is
				// only kept alive.
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
				// Holds the value wrapper past the call so its handle stays valid while Java
				// stores or reads it.
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("addMetadata", "(Ljava/lang/String;Ljava/util/Map;)V", "GetAddMetadata_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void AddMetadata (string section, global::System.Collections.Generic.IDictionary<string, object> value)
		{
			// Builds the section string first, then the map argument.
			var native_section = JNIEnv.NewString (section);
			// JavaDictionary.ToLocalJniHandle gives a local reference to a Java map holding the
			// dictionary's entries. For example, two entries arrive as a two-entry java.util.Map.
			var native_value = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue(native_section);
				__args [1] = new JniArgumentValue(native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addMetadata.(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				// The map reference is deleted like the string, because this method created it.
				JNIEnv.DeleteLocalRef (native_value);
				// The managed dictionary stays alive until after the delete, because it may itself
				// wrap the Java map that was passed.
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addOnBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnBreadcrumbCallback']]"
		[Register ("addOnBreadcrumb", "(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", "GetAddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler")]
		public virtual unsafe void AddOnBreadcrumb (global::Com.Bugsnag.Android.IOnBreadcrumbCallback onBreadcrumb)
		{
			// The callback is passed as its own Java object, not a copy. Passing the same C#
			// instance to RemoveOnBreadcrumb later refers to that same Java object.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes IntPtr.Zero. Any other callback has to derive from Java.Lang.Object
				// for the cast to succeed.
				__args [0] = new JniArgumentValue (onBreadcrumb is null ? IntPtr.Zero : ((global::Java.Lang.Object) onBreadcrumb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addOnBreadcrumb.(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", this, __args);
			} finally {
				// The callback wrapper stays alive through the registration call. Once Java stores
				// the object, Java's own reference holds it.
				global::System.GC.KeepAlive (onBreadcrumb);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addOnError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnErrorCallback']]"
		[Register ("addOnError", "(Lcom/bugsnag/android/OnErrorCallback;)V", "GetAddOnError_Lcom_bugsnag_android_OnErrorCallback_Handler")]
		public virtual unsafe void AddOnError (global::Com.Bugsnag.Android.IOnErrorCallback onError)
		{
			// Sends the error callback's Java object to addOnError by handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same null-or-handle conversion used for every interface argument in this
				// class.
				__args [0] = new JniArgumentValue (onError is null ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addOnError.(Lcom/bugsnag/android/OnErrorCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onError);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addOnSend' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSendCallback']]"
		[Register ("addOnSend", "(Lcom/bugsnag/android/OnSendCallback;)V", "GetAddOnSend_Lcom_bugsnag_android_OnSendCallback_Handler")]
		public virtual unsafe void AddOnSend (global::Com.Bugsnag.Android.IOnSendCallback onSend)
		{
			// Sends the send callback's Java object to addOnSend by handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as a null reference. Otherwise the callback's handle is borrowed
				// for the call.
				__args [0] = new JniArgumentValue (onSend is null ? IntPtr.Zero : ((global::Java.Lang.Object) onSend).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addOnSend.(Lcom/bugsnag/android/OnSendCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onSend);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addOnSession' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSessionCallback']]"
		[Register ("addOnSession", "(Lcom/bugsnag/android/OnSessionCallback;)V", "GetAddOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler")]
		public virtual unsafe void AddOnSession (global::Com.Bugsnag.Android.IOnSessionCallback onSession)
		{
			// Sends the session callback's Java object to addOnSession by handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object gives the handle. An implementation that does not
				// derive from it fails here.
				__args [0] = new JniArgumentValue (onSession is null ? IntPtr.Zero : ((global::Java.Lang.Object) onSession).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addOnSession.(Lcom/bugsnag/android/OnSessionCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onSession);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='addPlugin' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.Plugin']]"
		[Register ("addPlugin", "(Lcom/bugsnag/android/Plugin;)V", "GetAddPlugin_Lcom_bugsnag_android_Plugin_Handler")]
		public virtual unsafe void AddPlugin (global::Com.Bugsnag.Android.IPlugin plugin)
		{
			// Sends the plugin's Java object to addPlugin by handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The plugin's existing handle is reused. No new reference is created, so none is
				// deleted.
				__args [0] = new JniArgumentValue (plugin is null ? IntPtr.Zero : ((global::Java.Lang.Object) plugin).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addPlugin.(Lcom/bugsnag/android/Plugin;)V", this, __args);
			} finally {
				// Keeps the plugin wrapper reachable until addPlugin has returned.
				global::System.GC.KeepAlive (plugin);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='clearFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearFeatureFlag", "(Ljava/lang/String;)V", "GetClearFeatureFlag_Ljava_lang_String_Handler")]
		public virtual unsafe void ClearFeatureFlag (string name)
		{
			// Creates one local Java string for the flag name to clear.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue(native_name);
				// Calls the one-argument clearFeatureFlag on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearFeatureFlag.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='clearFeatureFlags' and count(parameter)=0]"
		[Register ("clearFeatureFlags", "()V", "GetClearFeatureFlagsHandler")]
		public virtual unsafe void ClearFeatureFlags ()
		{
			// No arguments, so null is passed as the argument pointer and nothing needs cleanup.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearFeatureFlags.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='clearMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearMetadata", "(Ljava/lang/String;)V", "GetClearMetadata_Ljava_lang_String_Handler")]
		public virtual unsafe void ClearMetadata (string section)
		{
			// Creates a local Java string for the section to clear.
			var native_section = JNIEnv.NewString (section);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue(native_section);
				// The single-string key selects the clearMetadata overload that takes only a
				// section.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearMetadata.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='clearMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("clearMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "GetClearMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ClearMetadata (string section, string key)
		{
			// Section and key each become a local Java string, deleted together in finally.
			var native_section = JNIEnv.NewString (section);
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue(native_section);
				__args [1] = new JniArgumentValue(native_key);
				// The two-string signature selects the overload that clears a single key within a
				// section.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearMetadata.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='getMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMetadata", "(Ljava/lang/String;)Ljava/util/Map;", "GetGetMetadata_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? GetMetadata (string section)
		{
			// Creates the section string. It is deleted in finally after the result has been
			// wrapped.
			var native_section = JNIEnv.NewString (section);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue(native_section);
				// The Java map result comes back as a local reference in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMetadata.(Ljava/lang/String;)Ljava/util/Map;", this, __args);
				// The result type is nullable: a missing Java map comes back as null, and
				// otherwise as a dictionary wrapper that takes over the local reference.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='getMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getMetadata", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;", "GetGetMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object? GetMetadata (string section, string key)
		{
			// Section and key become local Java strings for the lookup.
			var native_section = JNIEnv.NewString (section);
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue(native_section);
				__args [1] = new JniArgumentValue(native_key);
				// Calls the two-string getMetadata, which returns a single Java Object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMetadata.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;", this, __args);
				// Wraps the result as Java.Lang.Object, or returns null if Java returned null. The
				// caller has to convert it to use it as a managed value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_section);
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='load' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("load", "(Landroid/content/Context;)Lcom/bugsnag/android/Configuration;", "")]
		public static unsafe global::Com.Bugsnag.Android.Configuration Load (global::Android.Content.Context? context)
		{
			// Static factory: it runs on the Java class, not on an instance, so no virtual
			// dispatch or callback handler is involved.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as IntPtr.Zero, which the nullable parameter allows.
				__args [0] = new JniArgumentValue (((object) context) is null ? System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StaticMethods.InvokeObjectMethod calls the static Java load on the class held by
				// _members.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("load.(Landroid/content/Context;)Lcom/bugsnag/android/Configuration;", __args);
				// Finds or creates the managed Configuration wrapper for the returned object and
				// takes over the local reference. The ! only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the Context wrapper alive until the static call has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='removeOnBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnBreadcrumbCallback']]"
		[Register ("removeOnBreadcrumb", "(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", "GetRemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler")]
		public virtual unsafe void RemoveOnBreadcrumb (global::Com.Bugsnag.Android.IOnBreadcrumbCallback onBreadcrumb)
		{
			// Passes the same Java callback object that was registered, by handle, so that Java
			// can match it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onBreadcrumb is null ? IntPtr.Zero : ((global::Java.Lang.Object) onBreadcrumb).Handle);
				// Calls removeOnBreadcrumb with the callback's handle, or a null reference for
				// null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeOnBreadcrumb.(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onBreadcrumb);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='removeOnError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnErrorCallback']]"
		[Register ("removeOnError", "(Lcom/bugsnag/android/OnErrorCallback;)V", "GetRemoveOnError_Lcom_bugsnag_android_OnErrorCallback_Handler")]
		public virtual unsafe void RemoveOnError (global::Com.Bugsnag.Android.IOnErrorCallback onError)
		{
			// Passes the error callback by handle to removeOnError, using the same conversion as
			// AddOnError.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onError is null ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeOnError.(Lcom/bugsnag/android/OnErrorCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onError);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='removeOnSend' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSendCallback']]"
		[Register ("removeOnSend", "(Lcom/bugsnag/android/OnSendCallback;)V", "GetRemoveOnSend_Lcom_bugsnag_android_OnSendCallback_Handler")]
		public virtual unsafe void RemoveOnSend (global::Com.Bugsnag.Android.IOnSendCallback onSend)
		{
			// Passes the send callback by handle to removeOnSend.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onSend is null ? IntPtr.Zero : ((global::Java.Lang.Object) onSend).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeOnSend.(Lcom/bugsnag/android/OnSendCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onSend);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='removeOnSession' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSessionCallback']]"
		[Register ("removeOnSession", "(Lcom/bugsnag/android/OnSessionCallback;)V", "GetRemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler")]
		public virtual unsafe void RemoveOnSession (global::Com.Bugsnag.Android.IOnSessionCallback onSession)
		{
			// Passes the session callback by handle to removeOnSession.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onSession is null ? IntPtr.Zero : ((global::Java.Lang.Object) onSession).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeOnSession.(Lcom/bugsnag/android/OnSessionCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onSession);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Configuration']/method[@name='setUser' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("setUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUser (string? id, string? email, string name)
		{
			// All three parts of the user are converted up front. id and email are declared
			// nullable, and name is not.
			var native_id = JNIEnv.NewString (id);
			var native_email = JNIEnv.NewString (email);
			var native_name = JNIEnv.NewString (name);
			try {
				// Three argument slots in the order id, email, name, matching the Java setUser
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue(native_id);
				__args [1] = new JniArgumentValue(native_email);
				__args [2] = new JniArgumentValue(native_name);
				// This is the only write path for the user, since the User property has no setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// All three local string references are deleted after the call, whether or not
				// setUser throws.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_email);
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
	}
}

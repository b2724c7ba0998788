/*
 * Exposes a Java configuration object to .NET as a sealed managed peer, where each member forwards
 * to a Java method through JNI. Each getter or method builds an id string from the Java method
 * name and its JNI signature. The shared static _members table turns that id into a nonvirtual
 * call on the Java instance behind this wrapper. Object results come back as local references that
 * the conversion helpers take over and release, while primitive results are returned directly. The
 * wrapper keeps no managed copy of any value, so every read crosses into Java again, and instances
 * only come from wrapping a Java object that already exists.
 */
#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Internal {
	/// <java-name>
	/// com/bugsnag/android/internal/ImmutableConfig
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/ImmutableConfig", DoNotGenerateAcw=true)]
	public sealed class ImmutableConfig : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved for this binding. It is read
		/// from the peer type on each access rather than stored here, and it belongs to that peer
		/// type, so callers should only borrow it and never delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same _members table that every call below uses, so
		/// base-class operations look up methods against this Java class. The two attributes only
		/// hide the member from the debugger and the editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding corresponds to. Both read from _members, so they always agree
		/// with the class name given when _members was built.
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
		/// The only constructor, and it is internal, so instances come from wrapping a Java
		/// reference that already exists, for example when GetObject converts a handle returned by
		/// JNI. transfer says whether the wrapper takes over that reference or leaves it with the
		/// caller. A wrong value either leaks the reference or deletes one the caller still uses.
		/// </summary>
		internal ImmutableConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getApiKey'][@abstract='false'and count(parameter)=0]"
		public unsafe string ApiKey {
			// Register ties this getter to the Java method getApiKey with signature
			// ()Ljava/lang/String;, meaning no parameters and a java.lang.String result. The __id
			// constant below must spell the same name and signature.
			[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "")]
			get {
				// The id is the method name, a dot, then the JNI signature; _members splits it to
				// find the Java method. A typo in either part is not caught at build time and only
				// shows up when the getter runs, as a failed method lookup.
				const string __id = "getApiKey.()Ljava/lang/String;";
				// The call yields a local reference to a Java string. GetString copies its
				// characters into a new .NET string and, because of TransferLocalRef, releases
				// that local reference afterwards. A null Java result becomes a null .NET string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getAppInfo'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Android.Content.PM.ApplicationInfo AppInfo {
			[global::Android.Runtime.Register ("getAppInfo", "()Landroid/content/pm/ApplicationInfo;", "")]
			get {
				// Signature ()Landroid/content/pm/ApplicationInfo; names a platform class, so the
				// result is wrapped in the platform's existing ApplicationInfo binding.
				const string __id = "getAppInfo.()Landroid/content/pm/ApplicationInfo;";
				// GetObject returns the managed peer already registered for that Java object if
				// there is one, otherwise it creates a new ApplicationInfo wrapper. Either way it
				// takes over the local reference, and a null result from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.PM.ApplicationInfo> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getAppType'][@abstract='false'and count(parameter)=0]"
		public unsafe string AppType {
			[global::Android.Runtime.Register ("getAppType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppType.()Ljava/lang/String;";
				// This follows the same string path as ApiKey. Every read makes a fresh JNI call
				// and allocates a new .NET string, so a caller that needs the value several times
				// should keep it in a local.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getAppVersion'][@abstract='false'and count(parameter)=0]"
		public unsafe string AppVersion {
			[global::Android.Runtime.Register ("getAppVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppVersion.()Ljava/lang/String;";
				// A null Java value is passed through as null; this getter does not substitute a
				// default.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getAttemptDeliveryOnCrash'][@abstract='false'and count(parameter)=0]"
		public unsafe bool AttemptDeliveryOnCrash {
			// Signature ()Z is a Java boolean result. InvokeNonvirtualBooleanMethod turns the JNI
			// jboolean into a C# bool, and since no object reference is created there is nothing
			// to release.
			[global::Android.Runtime.Register ("getAttemptDeliveryOnCrash", "()Z", "")]
			get {
				const string __id = "getAttemptDeliveryOnCrash.()Z";
				// A nonvirtual call runs ImmutableConfig's own Java implementation of the method,
				// even if the underlying Java object belongs to a subclass that overrides it.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getAutoDetectErrors'][@abstract='false'and count(parameter)=0]"
		public unsafe bool AutoDetectErrors {
			[global::Android.Runtime.Register ("getAutoDetectErrors", "()Z", "")]
			get {
				const string __id = "getAutoDetectErrors.()Z";
				// Primitive getters like this one need no try/finally block, because nothing
				// passed in or returned holds a JNI reference.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getAutoTrackSessions'][@abstract='false'and count(parameter)=0]"
		public unsafe bool AutoTrackSessions {
			[global::Android.Runtime.Register ("getAutoTrackSessions", "()Z", "")]
			get {
				const string __id = "getAutoTrackSessions.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getBuildUuid'][@abstract='false'and count(parameter)=0]"
		public unsafe string BuildUuid {
			[global::Android.Runtime.Register ("getBuildUuid", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBuildUuid.()Ljava/lang/String;";
				// Same conversion as ApiKey, so null from Java arrives as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getDelivery'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.IDelivery Delivery {
			// Signature ()Lcom/bugsnag/android/Delivery; returns a Java interface type, which the
			// binding exposes as IDelivery.
			[global::Android.Runtime.Register ("getDelivery", "()Lcom/bugsnag/android/Delivery;", "")]
			get {
				const string __id = "getDelivery.()Lcom/bugsnag/android/Delivery;";
				// GetObject resolves the handle to a peer implementing IDelivery. If the Java
				// object is itself the peer of a .NET object, that existing .NET object is
				// returned instead of a new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDelivery> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getDiscardClasses'][@abstract='false'and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern> DiscardClasses {
			[global::Android.Runtime.Register ("getDiscardClasses", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getDiscardClasses.()Ljava/util/Collection;";
				// JavaCollection wraps the returned java.util.Collection instead of copying it
				// into a .NET list. Count and enumeration call back into Java through JNI, and
				// each element is wrapped as a Pattern peer when it is read.
				return global::Android.Runtime.JavaCollection<global::Java.Util.Regex.Pattern>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getEnabledBreadcrumbTypes'][@abstract='false'and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.BreadcrumbType> EnabledBreadcrumbTypes {
			// Signature ()Ljava/util/Set; returns a java.util.Set, which JavaSet wraps. The
			// property type is only ICollection, so the no-duplicates behaviour comes from the
			// Java set and not from the declared .NET type.
			[global::Android.Runtime.Register ("getEnabledBreadcrumbTypes", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getEnabledBreadcrumbTypes.()Ljava/util/Set;";
				return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.BreadcrumbType>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getEnabledErrorTypes'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.ErrorTypes EnabledErrorTypes {
			[global::Android.Runtime.Register ("getEnabledErrorTypes", "()Lcom/bugsnag/android/ErrorTypes;", "")]
			get {
				const string __id = "getEnabledErrorTypes.()Lcom/bugsnag/android/ErrorTypes;";
				// ErrorTypes is bound as a Java object type, so this getter returns a peer from
				// GetObject and not a value copy.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorTypes> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getEnabledReleaseStages'][@abstract='false'and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<string> EnabledReleaseStages {
			[global::Android.Runtime.Register ("getEnabledReleaseStages", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getEnabledReleaseStages.()Ljava/util/Collection;";
				// Elements are Java strings, converted to .NET strings as they are read. A null
				// handle from Java gives null here rather than an empty collection, so callers
				// should check before enumerating.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getEndpoints'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.EndpointConfiguration Endpoints {
			[global::Android.Runtime.Register ("getEndpoints", "()Lcom/bugsnag/android/EndpointConfiguration;", "")]
			get {
				const string __id = "getEndpoints.()Lcom/bugsnag/android/EndpointConfiguration;";
				// The returned EndpointConfiguration is a peer of the Java object. Reading its
				// members goes back through JNI, so the values are not captured at the moment this
				// getter runs.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.EndpointConfiguration> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getGenerateAnonymousId'][@abstract='false'and count(parameter)=0]"
		public unsafe bool GenerateAnonymousId {
			[global::Android.Runtime.Register ("getGenerateAnonymousId", "()Z", "")]
			get {
				const string __id = "getGenerateAnonymousId.()Z";
				// Boolean result with no arguments; the value comes straight from Java on each
				// read.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getLaunchDurationMillis'][@abstract='false'and count(parameter)=0]"
		public unsafe long LaunchDurationMillis {
			// Signature ()J is a 64-bit Java long, the same width as C# long, so the value arrives
			// without narrowing or conversion.
			[global::Android.Runtime.Register ("getLaunchDurationMillis", "()J", "")]
			get {
				const string __id = "getLaunchDurationMillis.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getLogger'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.ILogger Logger {
			[global::Android.Runtime.Register ("getLogger", "()Lcom/bugsnag/android/Logger;", "")]
			get {
				const string __id = "getLogger.()Lcom/bugsnag/android/Logger;";
				// The logger comes back as an ILogger peer; calls on it are forwarded to the Java
				// logger object.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ILogger> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getMaxBreadcrumbs'][@abstract='false'and count(parameter)=0]"
		public unsafe int MaxBreadcrumbs {
			[global::Android.Runtime.Register ("getMaxBreadcrumbs", "()I", "")]
			get {
				const string __id = "getMaxBreadcrumbs.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getMaxPersistedEvents'][@abstract='false'and count(parameter)=0]"
		public unsafe int MaxPersistedEvents {
			[global::Android.Runtime.Register ("getMaxPersistedEvents", "()I", "")]
			get {
				const string __id = "getMaxPersistedEvents.()I";
				// Same int path as MaxBreadcrumbs; the count is read from Java on every access.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getMaxPersistedSessions'][@abstract='false'and count(parameter)=0]"
		public unsafe int MaxPersistedSessions {
			[global::Android.Runtime.Register ("getMaxPersistedSessions", "()I", "")]
			get {
				const string __id = "getMaxPersistedSessions.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getMaxReportedThreads'][@abstract='false'and count(parameter)=0]"
		public unsafe int MaxReportedThreads {
			[global::Android.Runtime.Register ("getMaxReportedThreads", "()I", "")]
			get {
				const string __id = "getMaxReportedThreads.()I";
				// Same int path; nothing here clamps or validates the value.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getPackageInfo'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Android.Content.PM.PackageInfo PackageInfo {
			[global::Android.Runtime.Register ("getPackageInfo", "()Landroid/content/pm/PackageInfo;", "")]
			get {
				const string __id = "getPackageInfo.()Landroid/content/pm/PackageInfo;";
				// Same wrapping as AppInfo, but using the platform PackageInfo binding; a null
				// Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.PM.PackageInfo> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getPersistUser'][@abstract='false'and count(parameter)=0]"
		public unsafe bool PersistUser {
			[global::Android.Runtime.Register ("getPersistUser", "()Z", "")]
			get {
				const string __id = "getPersistUser.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getProjectPackages'][@abstract='false'and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<string> ProjectPackages {
			[global::Android.Runtime.Register ("getProjectPackages", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getProjectPackages.()Ljava/util/Collection;";
				// The wrapper holds its own reference to the Java collection, so it stays usable
				// after this getter returns. Changes made through it, where the Java collection
				// allows them, act on the Java object itself.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getRedactedKeys'][@abstract='false'and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern> RedactedKeys {
			[global::Android.Runtime.Register ("getRedactedKeys", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getRedactedKeys.()Ljava/util/Collection;";
				// Each element is a Java Pattern peer, so any matching done with these keys runs
				// inside Java.
				return global::Android.Runtime.JavaCollection<global::Java.Util.Regex.Pattern>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getReleaseStage'][@abstract='false'and count(parameter)=0]"
		public unsafe string ReleaseStage {
			[global::Android.Runtime.Register ("getReleaseStage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getReleaseStage.()Ljava/lang/String;";
				// String conversion works as for ApiKey; the returned value can be null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getSendLaunchCrashesSynchronously'][@abstract='false'and count(parameter)=0]"
		public unsafe bool SendLaunchCrashesSynchronously {
			[global::Android.Runtime.Register ("getSendLaunchCrashesSynchronously", "()Z", "")]
			get {
				const string __id = "getSendLaunchCrashesSynchronously.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getSendThreads'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Com.Bugsnag.Android.ThreadSendPolicy SendThreads {
			[global::Android.Runtime.Register ("getSendThreads", "()Lcom/bugsnag/android/ThreadSendPolicy;", "")]
			get {
				const string __id = "getSendThreads.()Lcom/bugsnag/android/ThreadSendPolicy;";
				// ThreadSendPolicy comes back as a Java object peer and not as a C# enum value, so
				// it cannot be compared or switched on as a number.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ThreadSendPolicy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getTelemetry'][@abstract='false'and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.Telemetry> Telemetry {
			[global::Android.Runtime.Register ("getTelemetry", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getTelemetry.()Ljava/util/Set;";
				// As with EnabledBreadcrumbTypes, a java.util.Set is wrapped by JavaSet and
				// exposed only as ICollection.
				return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.Telemetry>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getThreadCollectionTimeLimitMillis'][@abstract='false'and count(parameter)=0]"
		public unsafe long ThreadCollectionTimeLimitMillis {
			[global::Android.Runtime.Register ("getThreadCollectionTimeLimitMillis", "()J", "")]
			get {
				const string __id = "getThreadCollectionTimeLimitMillis.()J";
				// Another 64-bit long read with no arguments and no conversion.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='getVersionCode'][@abstract='false'and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer VersionCode {
			// Signature ()Ljava/lang/Integer; returns a boxed java.lang.Integer, which may be
			// null, so the property type is Java.Lang.Integer rather than int.
			[global::Android.Runtime.Register ("getVersionCode", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getVersionCode.()Ljava/lang/Integer;";
				// The Integer peer comes from GetObject, which yields null for a null result, so
				// callers must check for null before reading the numeric value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component1'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			// The componentN methods take no arguments and return values by position. Each one
			// uses the same call-and-convert path as the property with the matching return type.
			// Which named property a position corresponds to is decided by the Java class, not by
			// anything here.
			const string __id = "component1.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component10'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component10", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.Telemetry> Component10 ()
		{
			const string __id = "component10.()Ljava/util/Set;";
			// Same JavaSet wrapping as the Telemetry property, including its Set signature.
			return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.Telemetry>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component11'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component11", "()Ljava/lang/String;", "")]
		public unsafe string Component11 ()
		{
			const string __id = "component11.()Ljava/lang/String;";
			// String positions like this one convert through GetString, so a null Java value
			// becomes a null .NET string.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component12'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component12", "()Ljava/lang/String;", "")]
		public unsafe string Component12 ()
		{
			const string __id = "component12.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component13'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component13", "()Ljava/lang/String;", "")]
		public unsafe string Component13 ()
		{
			const string __id = "component13.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component14'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component14", "()Ljava/lang/Integer;", "")]
		public unsafe global::Java.Lang.Integer Component14 ()
		{
			const string __id = "component14.()Ljava/lang/Integer;";
			// Like VersionCode, this returns a boxed java.lang.Integer that may be null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component15'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component15", "()Ljava/lang/String;", "")]
		public unsafe string Component15 ()
		{
			const string __id = "component15.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component16'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component16", "()Lcom/bugsnag/android/Delivery;", "")]
		public unsafe global::Com.Bugsnag.Android.IDelivery Component16 ()
		{
			const string __id = "component16.()Lcom/bugsnag/android/Delivery;";
			// Returns an IDelivery peer, resolved by GetObject in the same way as the Delivery
			// property.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IDelivery> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component17'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component17", "()Lcom/bugsnag/android/EndpointConfiguration;", "")]
		public unsafe global::Com.Bugsnag.Android.EndpointConfiguration Component17 ()
		{
			const string __id = "component17.()Lcom/bugsnag/android/EndpointConfiguration;";
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.EndpointConfiguration> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component18'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component18", "()Z", "")]
		public unsafe bool Component18 ()
		{
			const string __id = "component18.()Z";
			// A boolean position, so the result is returned with no reference to manage.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component19'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component19", "()J", "")]
		public unsafe long Component19 ()
		{
			const string __id = "component19.()J";
			// A 64-bit long position, returned unchanged.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component2'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Z", "")]
		public unsafe bool Component2 ()
		{
			const string __id = "component2.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component20'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component20", "()Lcom/bugsnag/android/Logger;", "")]
		public unsafe global::Com.Bugsnag.Android.ILogger Component20 ()
		{
			const string __id = "component20.()Lcom/bugsnag/android/Logger;";
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ILogger> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component21'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component21", "()I", "")]
		public unsafe int Component21 ()
		{
			const string __id = "component21.()I";
			// The int positions from here on return raw 32-bit values with no checks.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component22'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component22", "()I", "")]
		public unsafe int Component22 ()
		{
			const string __id = "component22.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component23'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component23", "()I", "")]
		public unsafe int Component23 ()
		{
			const string __id = "component23.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component24'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component24", "()I", "")]
		public unsafe int Component24 ()
		{
			const string __id = "component24.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component25'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component25", "()J", "")]
		public unsafe long Component25 ()
		{
			const string __id = "component25.()J";
			// Another long position, read straight from Java.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component27'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component27", "()Z", "")]
		public unsafe bool Component27 ()
		{
			const string __id = "component27.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component28'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component28", "()Z", "")]
		public unsafe bool Component28 ()
		{
			const string __id = "component28.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component29'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component29", "()Z", "")]
		public unsafe bool Component29 ()
		{
			const string __id = "component29.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component3'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Lcom/bugsnag/android/ErrorTypes;", "")]
		public unsafe global::Com.Bugsnag.Android.ErrorTypes Component3 ()
		{
			const string __id = "component3.()Lcom/bugsnag/android/ErrorTypes;";
			// Returns an ErrorTypes peer, the same type as EnabledErrorTypes.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorTypes> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component30'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component30", "()Landroid/content/pm/PackageInfo;", "")]
		public unsafe global::Android.Content.PM.PackageInfo Component30 ()
		{
			const string __id = "component30.()Landroid/content/pm/PackageInfo;";
			// Returns a PackageInfo platform peer from GetObject.
			return global::Java.Lang.Object.GetObject<global::Android.Content.PM.PackageInfo> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component31'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component31", "()Landroid/content/pm/ApplicationInfo;", "")]
		public unsafe global::Android.Content.PM.ApplicationInfo Component31 ()
		{
			const string __id = "component31.()Landroid/content/pm/ApplicationInfo;";
			return global::Java.Lang.Object.GetObject<global::Android.Content.PM.ApplicationInfo> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component32'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component32", "()Ljava/util/Collection;", "")]
		public unsafe global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern> Component32 ()
		{
			const string __id = "component32.()Ljava/util/Collection;";
			// A Collection of Pattern, wrapped without copying in the same way as DiscardClasses.
			return global::Android.Runtime.JavaCollection<global::Java.Util.Regex.Pattern>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component4'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Z", "")]
		public unsafe bool Component4 ()
		{
			const string __id = "component4.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component5'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Lcom/bugsnag/android/ThreadSendPolicy;", "")]
		public unsafe global::Com.Bugsnag.Android.ThreadSendPolicy Component5 ()
		{
			const string __id = "component5.()Lcom/bugsnag/android/ThreadSendPolicy;";
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ThreadSendPolicy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component6'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Ljava/util/Collection;", "")]
		public unsafe global::System.Collections.Generic.ICollection<global::Java.Util.Regex.Pattern> Component6 ()
		{
			const string __id = "component6.()Ljava/util/Collection;";
			// Also a Collection of Pattern, with the same wrapping and the same null behaviour.
			return global::Android.Runtime.JavaCollection<global::Java.Util.Regex.Pattern>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component7'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Ljava/util/Collection;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string> Component7 ()
		{
			const string __id = "component7.()Ljava/util/Collection;";
			return global::Android.Runtime.JavaCollection<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component8'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Ljava/util/Collection;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string> Component8 ()
		{
			const string __id = "component8.()Ljava/util/Collection;";
			return global::Android.Runtime.JavaCollection<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='component9'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("component9", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Bugsnag.Android.BreadcrumbType> Component9 ()
		{
			const string __id = "component9.()Ljava/util/Set;";
			// A Set of BreadcrumbType, wrapped with JavaSet like EnabledBreadcrumbTypes.
			return global::Android.Runtime.JavaSet<global::Com.Bugsnag.Android.BreadcrumbType>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='shouldDiscardBreadcrumb'][@abstract='false']"
		[global::Android.Runtime.Register ("shouldDiscardBreadcrumb", "(Lcom/bugsnag/android/BreadcrumbType;)Z", "")]
		public unsafe bool ShouldDiscardBreadcrumb (global::Com.Bugsnag.Android.BreadcrumbType type)
		{
			// The signature takes one BreadcrumbType object and returns a boolean. The decision is
			// made entirely in Java, from the type passed and this configuration's own state.
			const string __id = "shouldDiscardBreadcrumb.(Lcom/bugsnag/android/BreadcrumbType;)Z";
			try {
				// The single argument slot is allocated on the stack, so there is no heap
				// allocation and the pointer is valid only during this call. The pointer use is
				// why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null type is sent to Java as a null reference. The cast to Java.Lang.Object
				// reaches the JNI handle of the BreadcrumbType peer, which is only borrowed here
				// and is not released.
				__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the managed peer reachable until the Java call has returned.
				// Otherwise the garbage collector could finalize it and free the handle that
				// __args still points to.
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='shouldDiscardByReleaseStage'][@abstract='false'and count(parameter)=0]"
		[global::Android.Runtime.Register ("shouldDiscardByReleaseStage", "()Z", "")]
		public unsafe bool ShouldDiscardByReleaseStage ()
		{
			const string __id = "shouldDiscardByReleaseStage.()Z";
			// With no arguments, Java decides from this configuration's own state, and the boolean
			// is returned unchanged.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='shouldDiscardError'][@abstract='false']"
		[global::Android.Runtime.Register ("shouldDiscardError", "(Ljava/lang/String;)Z", "")]
		public unsafe bool ShouldDiscardError (string errorClass)
		{
			// This shares the Java name shouldDiscardError with the Throwable overload below. The
			// signature in this id is what tells JNI to call the Java version that takes a String.
			const string __id = "shouldDiscardError.(Ljava/lang/String;)Z";
			// NewString creates a Java string local reference from the .NET string, and a null
			// string gives a null reference. It is created before the try block so the finally
			// block only deletes a reference that actually exists.
			var native_errorClass = JNIEnv.NewString (errorClass);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_errorClass);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally releases it even when the Java method
				// throws. Without this, repeated calls on a long-running thread could keep filling
				// the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_errorClass);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='shouldDiscardError'][@abstract='false']"
		[global::Android.Runtime.Register ("shouldDiscardError", "(Ljava/lang/Throwable;)Z", "")]
		public unsafe bool ShouldDiscardError (global::Java.Lang.Throwable exc)
		{
			// The Throwable signature picks the other Java overload of shouldDiscardError, even
			// though the Java name is the same.
			const string __id = "shouldDiscardError.(Ljava/lang/Throwable;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null exception becomes a null Java reference, and exc.Handle is borrowed
				// rather than copied, so nothing needs deleting afterwards.
				__args [0] = new JniArgumentValue ((exc == null) ? IntPtr.Zero : exc.Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps the Throwable peer alive until the call is done, so its handle stays valid
				// while Java is using it.
				GC.KeepAlive (exc);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android.internal']/class[@name='ImmutableConfig']/method[@name='shouldDiscardSession'][@abstract='false']"
		[global::Android.Runtime.Register ("shouldDiscardSession", "(Z)Z", "")]
		public unsafe bool ShouldDiscardSession (bool autoCaptured)
		{
			const string __id = "shouldDiscardSession.(Z)Z";
			// The bool is stored in the argument slot as a Java boolean. No object reference is
			// involved, so there is nothing to keep alive or release, which is why this method has
			// no try/finally block.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (autoCaptured);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// _members binds the Java class name to this managed type and resolves each __id string to
		/// a Java method on first use, caching it for later calls. Every member above depends on
		/// it, and static initialization makes it ready before any of them can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/internal/ImmutableConfig", typeof (ImmutableConfig));
	}
}

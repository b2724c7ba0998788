/*
 * Gives C# access to the static methods of the Java NativeInterface class by calling them through
 * JNI. Each getter or method builds a "name.signature" key and turns its arguments into JNI
 * values. It then invokes the Java method through the shared _members table and converts any
 * result back into a managed value. Local references created for arguments are deleted in finally
 * blocks, and managed byte and object arrays are copied back from their Java twins after the call.
 * GC.KeepAlive holds argument wrappers until Java is done with their handles. Every property read
 * calls into Java again; nothing is kept on the C# side.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build not to emit a Java callable wrapper for this
	/// type, because the Java class named in the attribute already exists and this type only binds
	/// to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/bugsnag/android/NativeInterface", DoNotGenerateAcw=true)]
	public class NativeInterface : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref, so code in this type that asks for its class handle gets the
		/// Java class resolved by _members rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The runtime uses this table to find the Java methods for instances of this wrapper,
			// so it must return the same _members used by the static calls.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the runtime which Java class and managed type
			// this binding covers, which it uses to tell calls on this exact type apart from calls
			// on a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference or leaves it with the caller.
		/// </summary>
		protected NativeInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means the Java object was already created and
			// attached, so creating a second one would leak it.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(NativeInterface) lets a managed subclass get
			// its own Java class instantiated instead of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be attached before FinishCreateInstance, because that step runs the
			// Java no-argument constructor on this very instance; TransferLocalRef lets the
			// wrapper take over and release the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> App {
			[global::Android.Runtime.Register ("getApp", "()Ljava/util/Map;", "")]
			get {
				// The key joins the Java method name and its JNI descriptor; "()Ljava/util/Map;"
				// means no parameters and a java.util.Map result, and _members uses the whole key
				// to find the method.
				const string __id = "getApp.()Ljava/util/Map;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the dictionary wrapper,
				// so no DeleteLocalRef is needed here.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? AppVersion {
			[global::Android.Runtime.Register ("getAppVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppVersion.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetString turns the Java string into a .NET string and, with TransferLocalRef,
				// releases the local reference in the same step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Breadcrumb?> Breadcrumbs {
			[global::Android.Runtime.Register ("getBreadcrumbs", "()Ljava/util/List;", "")]
			get {
				const string __id = "getBreadcrumbs.()Ljava/util/List;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Breadcrumb?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? Context {
			[global::Android.Runtime.Register ("getContext", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getContext.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setContext", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setContext.(Ljava/lang/String;)V";
				// NewString makes a JNI local reference that this method owns; the finally below
				// frees it even if the Java setter throws, so repeated sets do not fill the JVM's
				// limited local reference table.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// The argument buffer lives on the stack and is only valid for this call,
					// which is why the invoke happens inside the same block.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public static unsafe global::Com.Bugsnag.Android.Session? CurrentSession {
			[global::Android.Runtime.Register ("getCurrentSession", "()Lcom/bugsnag/android/Session;", "")]
			get {
				const string __id = "getCurrentSession.()Lcom/bugsnag/android/Session;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject returns a managed Session wrapper for the returned Java object and
				// takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Session> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> Device {
			[global::Android.Runtime.Register ("getDevice", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getDevice.()Ljava/util/Map;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::System.Collections.Generic.ICollection<string> EnabledReleaseStages {
			[global::Android.Runtime.Register ("getEnabledReleaseStages", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getEnabledReleaseStages.()Ljava/util/Collection;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Each Java string element of the returned Collection is read as a .NET string
				// through the JavaCollection wrapper.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? Endpoint {
			[global::Android.Runtime.Register ("getEndpoint", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getEndpoint.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::Com.Bugsnag.Android.LastRunInfo? LastRunInfo {
			[global::Android.Runtime.Register ("getLastRunInfo", "()Lcom/bugsnag/android/LastRunInfo;", "")]
			get {
				const string __id = "getLastRunInfo.()Lcom/bugsnag/android/LastRunInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.LastRunInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::Com.Bugsnag.Android.ILogger Logger {
			[global::Android.Runtime.Register ("getLogger", "()Lcom/bugsnag/android/Logger;", "")]
			get {
				const string __id = "getLogger.()Lcom/bugsnag/android/Logger;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The null-forgiving operator only silences the compiler so the value fits the
				// non-nullable ILogger type; it adds no runtime check.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ILogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> Metadata {
			[global::Android.Runtime.Register ("getMetadata", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getMetadata.()Ljava/util/Map;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java File object itself, not a path string, so callers use the Java.IO.File
		/// API on it.
		/// </summary>
		public static unsafe global::Java.IO.File? NativeReportPath {
			[global::Android.Runtime.Register ("getNativeReportPath", "()Ljava/io/File;", "")]
			get {
				const string __id = "getNativeReportPath.()Ljava/io/File;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? ReleaseStage {
			[global::Android.Runtime.Register ("getReleaseStage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getReleaseStage.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? SessionEndpoint {
			[global::Android.Runtime.Register ("getSessionEndpoint", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSessionEndpoint.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::System.Collections.Generic.IDictionary<string, string> User {
			[global::Android.Runtime.Register ("getUser", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getUser.()Ljava/util/Map;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Unlike App, Device and Metadata, the user map is typed string to string, so its
				// values arrive as .NET strings.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The descriptor means two String parameters, one java.lang.Object parameter and a void
		/// result, matching the three slots filled below.
		/// </summary>
		[global::Android.Runtime.Register ("addMetadata", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public static unsafe void AddMetadata (string? tab, string? key, global::Java.Lang.Object? value)
		{
			const string __id = "addMetadata.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V";
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_key);
				// A null value is sent as IntPtr.Zero; otherwise the value's existing handle is
				// passed as it stands, so no new reference is made and none is freed for it.
				__args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				// Keeps the value wrapper reachable until the Java call has returned; without this
				// the collector could finalize it and release its handle mid-call.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Overload that sets a whole section at once from a dictionary instead of one key.
		/// </summary>
		[global::Android.Runtime.Register ("addMetadata", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void AddMetadata (string? tab, global::System.Collections.Generic.IDictionary<string, object?> metadata)
		{
			const string __id = "addMetadata.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_tab = global::Android.Runtime.JNIEnv.NewString (tab);
			// ToLocalJniHandle gives a Java Map local reference for the dictionary; it is deleted
			// in the finally alongside the tab string.
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, object?>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tab);
				__args [1] = new JniArgumentValue (native_metadata);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tab);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_metadata);
				GC.KeepAlive (metadata);
			}
		}

		/// <summary>
		/// Only strings are converted here, and their JNI references are owned and freed by this
		/// method, so no GC.KeepAlive is needed.
		/// </summary>
		[global::Android.Runtime.Register ("clearMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ClearMetadata (string? section, string? key)
		{
			const string __id = "clearMetadata.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_section);
				__args [1] = new JniArgumentValue (native_key);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// The descriptor lists three byte arrays, a String and a boolean, with a void result; the
		/// five-slot buffer below follows that order exactly.
		/// </summary>
		[global::Android.Runtime.Register ("deliverReport", "([B[B[BLjava/lang/String;Z)V", "")]
		public static unsafe void DeliverReport (byte[]? releaseStageBytes, byte[]? payloadBytes, byte[]? staticDataBytes, string? apiKey, bool isLaunching)
		{
			const string __id = "deliverReport.([B[B[BLjava/lang/String;Z)V";
			// NewArray allocates a Java byte[] holding the managed bytes and returns a local
			// reference to it.
			IntPtr native_releaseStageBytes = global::Android.Runtime.JNIEnv.NewArray (releaseStageBytes);
			IntPtr native_payloadBytes = global::Android.Runtime.JNIEnv.NewArray (payloadBytes);
			IntPtr native_staticDataBytes = global::Android.Runtime.JNIEnv.NewArray (staticDataBytes);
			IntPtr native_apiKey = global::Android.Runtime.JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_releaseStageBytes);
				__args [1] = new JniArgumentValue (native_payloadBytes);
				__args [2] = new JniArgumentValue (native_staticDataBytes);
				__args [3] = new JniArgumentValue (native_apiKey);
				// A bool is passed by value as a JNI boolean, so it needs no reference and no
				// cleanup.
				__args [4] = new JniArgumentValue (isLaunching);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// A null managed array is skipped, so nothing is copied back for it. For example,
				// with only payloadBytes null, the other two arrays are still copied back and
				// deleted.
				if (releaseStageBytes != null) {
					// Copies the Java array's contents back into the managed array, so any change
					// the Java side made in place is visible to the caller; this runs even when
					// the call throws.
					global::Android.Runtime.JNIEnv.CopyArray (native_releaseStageBytes, releaseStageBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_releaseStageBytes);
				}
				if (payloadBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_payloadBytes, payloadBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payloadBytes);
				}
				if (staticDataBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_staticDataBytes, staticDataBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_staticDataBytes);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiKey);
				GC.KeepAlive (releaseStageBytes);
				GC.KeepAlive (payloadBytes);
				GC.KeepAlive (staticDataBytes);
			}
		}

		/// <summary>
		/// The report file is already a Java object, so only its handle is passed and only a
		/// KeepAlive is needed afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("deliverReport", "(Ljava/io/File;)V", "")]
		public static unsafe void DeliverReport (global::Java.IO.File? reportFile)
		{
			const string __id = "deliverReport.(Ljava/io/File;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((reportFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reportFile).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (reportFile);
			}
		}

		[global::Android.Runtime.Register ("getCpuAbi", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetCpuAbi ()
		{
			const string __id = "getCpuAbi.()[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a managed string[] from the returned Java String[] and frees the
			// local reference; the cast fixes the element type asked for with typeof(string).
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[global::Android.Runtime.Register ("isDiscardErrorClass", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsDiscardErrorClass (string? name)
		{
			const string __id = "isDiscardErrorClass.(Ljava/lang/String;)Z";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Returning from inside try still runs the finally, so the name's local reference
				// is freed after the result is read.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Takes the breadcrumb name as raw bytes; the byte[] is copied back after the call, as in
		/// the other byte-array methods.
		/// </summary>
		[global::Android.Runtime.Register ("leaveBreadcrumb", "([BLcom/bugsnag/android/BreadcrumbType;)V", "")]
		public static unsafe void LeaveBreadcrumb (byte[]? nameBytes, global::Com.Bugsnag.Android.BreadcrumbType? type)
		{
			const string __id = "leaveBreadcrumb.([BLcom/bugsnag/android/BreadcrumbType;)V";
			IntPtr native_nameBytes = global::Android.Runtime.JNIEnv.NewArray (nameBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_nameBytes);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (nameBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_nameBytes, nameBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nameBytes);
				}
				GC.KeepAlive (nameBytes);
				GC.KeepAlive (type);
			}
		}

		/// <summary>
		/// Same Java entry name as the overload above, but it takes the name as a .NET string, so
		/// only a string reference is created and freed.
		/// </summary>
		[global::Android.Runtime.Register ("leaveBreadcrumb", "(Ljava/lang/String;Lcom/bugsnag/android/BreadcrumbType;)V", "")]
		public static unsafe void LeaveBreadcrumb (string? name, global::Com.Bugsnag.Android.BreadcrumbType? type)
		{
			const string __id = "leaveBreadcrumb.(Ljava/lang/String;Lcom/bugsnag/android/BreadcrumbType;)V";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (type);
			}
		}

		/// <summary>
		/// Takes the type as a string and an optional metadata dictionary, so this overload is
		/// found by a different descriptor than the two BreadcrumbType overloads.
		/// </summary>
		[global::Android.Runtime.Register ("leaveBreadcrumb", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void LeaveBreadcrumb (string? message, string? type, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? metadata)
		{
			const string __id = "leaveBreadcrumb.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_type = global::Android.Runtime.JNIEnv.NewString (type);
			// The metadata map gets its own local reference, which the finally deletes along with
			// the two strings.
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_type);
				__args [2] = new JniArgumentValue (native_metadata);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_metadata);
				GC.KeepAlive (metadata);
			}
		}

		[global::Android.Runtime.Register ("markLaunchCompleted", "()V", "")]
		public static unsafe void MarkLaunchCompleted ()
		{
			const string __id = "markLaunchCompleted.()V";
			// With no parameters the argument pointer is null, so no buffer is allocated.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// The four Notify overloads differ in two ways: name and message as byte arrays or as
		/// strings, and the stack as NativeStackframe or StackTraceElement objects. Each descriptor
		/// selects exactly one Java method.
		/// </summary>
		[global::Android.Runtime.Register ("notify", "([B[BLcom/bugsnag/android/Severity;[Lcom/bugsnag/android/NativeStackframe;)V", "")]
		public static unsafe void Notify (byte[]? nameBytes, byte[]? messageBytes, global::Com.Bugsnag.Android.Severity? severity, global::Com.Bugsnag.Android.NativeStackframe?[]? stacktrace)
		{
			const string __id = "notify.([B[BLcom/bugsnag/android/Severity;[Lcom/bugsnag/android/NativeStackframe;)V";
			IntPtr native_nameBytes = global::Android.Runtime.JNIEnv.NewArray (nameBytes);
			IntPtr native_messageBytes = global::Android.Runtime.JNIEnv.NewArray (messageBytes);
			// NewArray here builds a Java object array from the managed wrappers' handles.
			IntPtr native_stacktrace = global::Android.Runtime.JNIEnv.NewArray (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nameBytes);
				__args [1] = new JniArgumentValue (native_messageBytes);
				// Severity is an existing Java object, so its handle is passed directly, or
				// IntPtr.Zero when it is null.
				__args [2] = new JniArgumentValue ((severity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) severity).Handle);
				__args [3] = new JniArgumentValue (native_stacktrace);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (nameBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_nameBytes, nameBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nameBytes);
				}
				if (messageBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_messageBytes, messageBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageBytes);
				}
				if (stacktrace != null) {
					// For an object array, CopyArray writes the Java elements back into the
					// managed array after the call.
					global::Android.Runtime.JNIEnv.CopyArray (native_stacktrace, stacktrace);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stacktrace);
				}
				// Keeps every argument wrapper and array reachable until after the copy-back,
				// since their handles were used during the call.
				GC.KeepAlive (nameBytes);
				GC.KeepAlive (messageBytes);
				GC.KeepAlive (severity);
				GC.KeepAlive (stacktrace);
			}
		}

		[global::Android.Runtime.Register ("notify", "([B[BLcom/bugsnag/android/Severity;[Ljava/lang/StackTraceElement;)V", "")]
		public static unsafe void Notify (byte[]? nameBytes, byte[]? messageBytes, global::Com.Bugsnag.Android.Severity? severity, global::Java.Lang.StackTraceElement?[]? stacktrace)
		{
			const string __id = "notify.([B[BLcom/bugsnag/android/Severity;[Ljava/lang/StackTraceElement;)V";
			IntPtr native_nameBytes = global::Android.Runtime.JNIEnv.NewArray (nameBytes);
			IntPtr native_messageBytes = global::Android.Runtime.JNIEnv.NewArray (messageBytes);
			IntPtr native_stacktrace = global::Android.Runtime.JNIEnv.NewArray (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nameBytes);
				__args [1] = new JniArgumentValue (native_messageBytes);
				__args [2] = new JniArgumentValue ((severity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) severity).Handle);
				__args [3] = new JniArgumentValue (native_stacktrace);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (nameBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_nameBytes, nameBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nameBytes);
				}
				if (messageBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_messageBytes, messageBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageBytes);
				}
				if (stacktrace != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_stacktrace, stacktrace);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stacktrace);
				}
				GC.KeepAlive (nameBytes);
				GC.KeepAlive (messageBytes);
				GC.KeepAlive (severity);
				GC.KeepAlive (stacktrace);
			}
		}

		/// <summary>
		/// In the string overloads only the stack array is copied back; the name and message
		/// strings are freed without any copy-back.
		/// </summary>
		[global::Android.Runtime.Register ("notify", "(Ljava/lang/String;Ljava/lang/String;Lcom/bugsnag/android/Severity;[Lcom/bugsnag/android/NativeStackframe;)V", "")]
		public static unsafe void Notify (string? name, string? message, global::Com.Bugsnag.Android.Severity? severity, global::Com.Bugsnag.Android.NativeStackframe?[]? stacktrace)
		{
			const string __id = "notify.(Ljava/lang/String;Ljava/lang/String;Lcom/bugsnag/android/Severity;[Lcom/bugsnag/android/NativeStackframe;)V";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_stacktrace = global::Android.Runtime.JNIEnv.NewArray (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue ((severity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) severity).Handle);
				__args [3] = new JniArgumentValue (native_stacktrace);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				if (stacktrace != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_stacktrace, stacktrace);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stacktrace);
				}
				GC.KeepAlive (severity);
				GC.KeepAlive (stacktrace);
			}
		}

		/// <summary>
		/// Same as the previous overload, but the stack is an array of Java StackTraceElement
		/// objects.
		/// </summary>
		[global::Android.Runtime.Register ("notify", "(Ljava/lang/String;Ljava/lang/String;Lcom/bugsnag/android/Severity;[Ljava/lang/StackTraceElement;)V", "")]
		public static unsafe void Notify (string? name, string? message, global::Com.Bugsnag.Android.Severity? severity, global::Java.Lang.StackTraceElement?[]? stacktrace)
		{
			const string __id = "notify.(Ljava/lang/String;Ljava/lang/String;Lcom/bugsnag/android/Severity;[Ljava/lang/StackTraceElement;)V";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_stacktrace = global::Android.Runtime.JNIEnv.NewArray (stacktrace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue ((severity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) severity).Handle);
				__args [3] = new JniArgumentValue (native_stacktrace);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				if (stacktrace != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_stacktrace, stacktrace);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stacktrace);
				}
				GC.KeepAlive (severity);
				GC.KeepAlive (stacktrace);
			}
		}

		[global::Android.Runtime.Register ("pauseSession", "()V", "")]
		public static unsafe void PauseSession ()
		{
			const string __id = "pauseSession.()V";
			// Takes no arguments and ignores any result, so the call needs no cleanup.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// The descriptor (JLjava/lang/String;II)V means a long, a String and two ints; only the
		/// String needs a reference, so only it is freed.
		/// </summary>
		[global::Android.Runtime.Register ("registerSession", "(JLjava/lang/String;II)V", "")]
		public static unsafe void RegisterSession (long startedAt, string? sessionId, int unhandledCount, int handledCount)
		{
			const string __id = "registerSession.(JLjava/lang/String;II)V";
			IntPtr native_sessionId = global::Android.Runtime.JNIEnv.NewString (sessionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (startedAt);
				__args [1] = new JniArgumentValue (native_sessionId);
				__args [2] = new JniArgumentValue (unhandledCount);
				__args [3] = new JniArgumentValue (handledCount);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sessionId);
			}
		}

		[global::Android.Runtime.Register ("resumeSession", "()Z", "")]
		public static unsafe bool ResumeSession ()
		{
			const string __id = "resumeSession.()Z";
			// Returns the Java boolean result directly.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("setAutoDetectAnrs", "(Z)V", "")]
		public static unsafe void SetAutoDetectAnrs (bool autoDetectAnrs)
		{
			const string __id = "setAutoDetectAnrs.(Z)V";
			// Only a primitive is passed, so no references are made and no try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (autoDetectAnrs);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		[global::Android.Runtime.Register ("setAutoNotify", "(Z)V", "")]
		public static unsafe void SetAutoNotify (bool autoNotify)
		{
			const string __id = "setAutoNotify.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (autoNotify);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		[global::Android.Runtime.Register ("setBinaryArch", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetBinaryArch (string? binaryArch)
		{
			const string __id = "setBinaryArch.(Ljava/lang/String;)V";
			IntPtr native_binaryArch = global::Android.Runtime.JNIEnv.NewString (binaryArch);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_binaryArch);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_binaryArch);
			}
		}

		/// <summary>
		/// The client's existing handle is passed without a new reference; KeepAlive stops its
		/// wrapper from being collected during the call.
		/// </summary>
		[global::Android.Runtime.Register ("setClient", "(Lcom/bugsnag/android/Client;)V", "")]
		public static unsafe void SetClient (global::Com.Bugsnag.Android.Client? client)
		{
			const string __id = "setClient.(Lcom/bugsnag/android/Client;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (client);
			}
		}

		/// <summary>
		/// All three user fields are sent as byte arrays and each non-null one is copied back, in
		/// the same order as the arguments.
		/// </summary>
		[global::Android.Runtime.Register ("setUser", "([B[B[B)V", "")]
		public static unsafe void SetUser (byte[]? idBytes, byte[]? emailBytes, byte[]? nameBytes)
		{
			const string __id = "setUser.([B[B[B)V";
			IntPtr native_idBytes = global::Android.Runtime.JNIEnv.NewArray (idBytes);
			IntPtr native_emailBytes = global::Android.Runtime.JNIEnv.NewArray (emailBytes);
			IntPtr native_nameBytes = global::Android.Runtime.JNIEnv.NewArray (nameBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_idBytes);
				__args [1] = new JniArgumentValue (native_emailBytes);
				__args [2] = new JniArgumentValue (native_nameBytes);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (idBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_idBytes, idBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idBytes);
				}
				if (emailBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_emailBytes, emailBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_emailBytes);
				}
				if (nameBytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_nameBytes, nameBytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nameBytes);
				}
				GC.KeepAlive (idBytes);
				GC.KeepAlive (emailBytes);
				GC.KeepAlive (nameBytes);
			}
		}

		/// <summary>
		/// String form of SetUser; each string gets a local reference that the finally deletes, in
		/// the same order it was created.
		/// </summary>
		[global::Android.Runtime.Register ("setUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetUser (string? id, string? email, string? name)
		{
			const string __id = "setUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_email);
				__args [2] = new JniArgumentValue (native_name);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("startSession", "()V", "")]
		public static unsafe void StartSession ()
		{
			const string __id = "startSession.()V";
			// No-argument static call; Java does all the work.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Every property and method above looks up its Java method through this table, which is
		/// built from the Java class name and this managed type. It is static readonly, so it is
		/// set up before its first use and shared for the life of the process.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/bugsnag/android/NativeInterface", typeof (NativeInterface));

	}
}

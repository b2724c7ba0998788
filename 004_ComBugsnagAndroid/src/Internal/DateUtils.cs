/*
 * Wraps the Java class com/bugsnag/android/internal/DateUtils, giving managed code its INSTANCE
 * object and two static conversions between ISO 8601 strings and java.util.Date. Both conversions
 * go through the shared static _members table, which caches static method IDs by name plus JNI
 * signature, so no instance is needed to call them. Each call marshals its argument into a JNI
 * reference and invokes the Java static method. It then converts the returned local reference into
 * a managed value and releases what it allocated.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

	namespace Com.Bugsnag.Android.Internal {
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/DateUtils", DoNotGenerateAcw=true)]
	public sealed class DateUtils : global::Java.Lang.Object {
		/// <summary>
		/// Reads the Java static field INSTANCE on every access rather than caching it on the
		/// managed side.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Bugsnag.Android.Internal.DateUtils? Instance {
			get {
				const string __id = "INSTANCE.Lcom/bugsnag/android/internal/DateUtils;";
				// The key is the field name, a dot and its JNI type; the field ID is cached in
				// _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Takes ownership of the field's local reference; a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.DateUtils> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "_members.JniPeerType.ManagedPeerType is only for registering NativeAOT static JNI exports; Android.Runtime.JNINativeWrapper.CreateDelegate prevents trimming.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2111", Justification = "_members.JniPeerType.ManagedPeerType is only for registering NativeAOT static JNI exports; Android.Runtime.JNINativeWrapper.CreateDelegate prevents trimming.")]
			get { return _members.ManagedPeerType; }
		}

		/** @hide */
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2111", Justification = "_members.JniPeerType.ManagedPeerType is only for registering NativeAOT static JNI exports; Android.Runtime.JNINativeWrapper.CreateDelegate prevents trimming.")]
		internal DateUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/internal/DateUtils", typeof (DateUtils));

		/// <summary>
		/// Static binding: the call needs no DateUtils instance, only the class resolved by
		/// _members.
		/// </summary>
		[global::Android.Runtime.Register ("fromIso8601", "(Ljava/lang/String;)Ljava/util/Date;", "")]
		public static unsafe global::Java.Util.Date? FromIso8601 (string? date)
		{
			// Creates a Java string local reference from date, which the finally block always
			// deletes.
			IntPtr native_date = global::Android.Runtime.JNIEnv.NewString (date);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_date);
			// Invokes the Java static method by name and signature; the method ID is cached after
			// the first call.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromIso8601.(Ljava/lang/String;)Ljava/util/Date;", __args);
			// Wraps the returned Date and takes over its local reference; a zero handle gives
			// null.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_date);
		}
		}

		[global::Android.Runtime.Register ("toIso8601", "(Ljava/util/Date;)Ljava/lang/String;", "")]
		public static unsafe string? ToIso8601 (global::Java.Util.Date? date)
		{
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null date is passed to Java as a null reference.
			__args [0] = new global::Java.Interop.JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toIso8601.(Ljava/util/Date;)Ljava/lang/String;", __args);
			// Copies the returned Java string into a managed string and frees the local reference
			// (TransferLocalRef).
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the managed Date wrapper reachable until the JNI call returns, so its handle
			// stays valid during the call.
			global::System.GC.KeepAlive (date);
		}
		}

	}
}
#pragma warning restore 1591

/*
 * Exposes the Java class com/bugsnag/android/internal/BugsnagMapper to managed code as a sealed
 * wrapper, where each instance holds a JNI handle to one Java object. Every member goes through
 * the shared static _members table, which finds the Java class and caches method IDs keyed by name
 * plus JNI signature. The public constructor creates the Java object first. Each conversion method
 * then turns its managed arguments into JNI references and calls the Java method nonvirtually on
 * this handle. It wraps the returned reference as a managed value and releases its temporary
 * references in a finally block.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

	namespace Com.Bugsnag.Android.Internal {
	/// <summary>
	/// Maps this managed type to the named Java class, so Java objects of that class are wrapped as
	/// BugsnagMapper. DoNotGenerateAcw stops a Java callable wrapper being produced, because the
	/// Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/BugsnagMapper", DoNotGenerateAcw=true)]
	public sealed class BugsnagMapper : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, resolved once through _members; ThresholdClass returns the
		/// same handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "_members.JniPeerType.ManagedPeerType is only for registering NativeAOT static JNI exports; Android.Runtime.JNINativeWrapper.CreateDelegate prevents trimming.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object the shared lookup table, so its own JNI calls
			// resolve against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class this wrapper binds, for use by the runtime's base-class
			// machinery.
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
		internal BugsnagMapper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static, so one class lookup and one method-ID cache serve every instance. The JNI class
		/// name here must match the one in the Register attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/internal/BugsnagMapper", typeof (BugsnagMapper));

		/// <summary>
		/// Binds this constructor to the Java constructor that takes a Logger. The same signature
		/// string is passed to both create calls below.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/bugsnag/android/Logger;)V", "")]
		public unsafe BugsnagMapper (global::Com.Bugsnag.Android.ILogger logger) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the managed peer was created for an existing Java
			// object. Returning early avoids building a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null logger is passed to Java as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);

				// StartCreateInstance returns a local reference to the new Java object. SetHandle
				// takes it over (TransferLocalRef), so the wrapper is bound before
				// FinishCreateInstance completes construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/bugsnag/android/Logger;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("(Lcom/bugsnag/android/Logger;)V", this, __args);
			} finally {
				// Keeps the managed logger wrapper reachable until the JNI call has finished, so
				// its handle stays valid while Java uses it.
				global::System.GC.KeepAlive (logger);
			}
		}

		[global::Android.Runtime.Register ("convertToError", "(Ljava/util/Map;)Lcom/bugsnag/android/Error;", "")]
		public unsafe global::Com.Bugsnag.Android.Error? ConvertToError (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> data)
		{
			// Produces a local JNI reference to a java.util.Map for data. The finally block
			// deletes it even if the Java call throws.
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
			// The key is the method name, a dot and the JNI signature. The method ID is looked up
			// on first use and cached in _members.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("convertToError.(Ljava/util/Map;)Lcom/bugsnag/android/Error;", this, __args);
			// Takes ownership of the returned local reference and wraps it; a zero handle from a
			// Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Error> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Deletes the temporary Map reference; data itself is kept alive only until the call
			// returns.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			global::System.GC.KeepAlive (data);
		}
		}

		[global::Android.Runtime.Register ("convertToEvent", "(Ljava/util/Map;Ljava/lang/String;)Lcom/bugsnag/android/Event;", "")]
		public unsafe global::Com.Bugsnag.Android.Event? ConvertToEvent (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> data, string fallbackApiKey)
		{
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
			// Converts fallbackApiKey into a Java string local reference, which is released in the
			// finally block alongside the map.
			IntPtr native_fallbackApiKey = global::Android.Runtime.JNIEnv.NewString (fallbackApiKey);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_fallbackApiKey);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("convertToEvent.(Ljava/util/Map;Ljava/lang/String;)Lcom/bugsnag/android/Event;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fallbackApiKey);
			global::System.GC.KeepAlive (data);
		}
		}

		[global::Android.Runtime.Register ("convertToMap", "(Lcom/bugsnag/android/Error;)Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ConvertToMap (global::Com.Bugsnag.Android.Error? error)
		{
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null error is sent to Java as a null reference.
			__args [0] = new global::Java.Interop.JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("convertToMap.(Lcom/bugsnag/android/Error;)Ljava/util/Map;", this, __args);
			// Wraps the returned java.util.Map as a managed dictionary, taking over the local
			// reference.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::System.GC.KeepAlive (error);
		}
		}

		/// <summary>
		/// The Event overload differs only by its JNI signature, so each ConvertToMap resolves its
		/// own Java method.
		/// </summary>
		[global::Android.Runtime.Register ("convertToMap", "(Lcom/bugsnag/android/Event;)Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ConvertToMap (global::Com.Bugsnag.Android.Event e)
		{
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("convertToMap.(Lcom/bugsnag/android/Event;)Ljava/util/Map;", this, __args);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::System.GC.KeepAlive (e);
		}
		}

	}
}
#pragma warning restore 1591

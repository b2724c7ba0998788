/*
 * Exposes the Java Telemetry enum to managed code through JNI. Each static property reads a Java
 * static field by its name and type descriptor and wraps the returned local reference as a managed
 * Telemetry, taking ownership of that reference. ValueOf and Values call the Java static methods
 * of the same names in the same way. Every lookup goes through the shared static _members, which
 * is bound to the Java class; the class handle and threshold overrides give the runtime that class
 * and this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{
	/// <summary>
	/// Telemetry types.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/bugsnag/android/Telemetry", DoNotGenerateAcw=true)]
	public sealed class Telemetry : global::Java.Lang.Enum
	{
		[global::Android.Runtime.Register("INTERNAL_ERRORS")]
		public static global::Com.Bugsnag.Android.Telemetry InternalErrors
		{
			get {
				// The id joins the Java field name with its JNI type descriptor, and both must
				// match the Java class exactly.
				const string __id = "INTERNAL_ERRORS.Lcom/bugsnag/android/Telemetry;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the wrapper, so this code does not
				// delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Telemetry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register("USAGE")]
		public static global::Com.Bugsnag.Android.Telemetry Usage
		{
			get {
				const string __id = "USAGE.Lcom/bugsnag/android/Telemetry;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Telemetry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006", Justification = "Changing this breaks connecting up Java Enum.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006", Justification = "Changing this breaks connecting up Java Enum.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006", Justification = "Changing this breaks connecting up Java Enum.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference under the given ownership mode, and creates no new Java
		/// object.
		/// </summary>
		internal Telemetry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Telemetry']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/Telemetry;", "")]
		public unsafe static global::Com.Bugsnag.Android.Telemetry? ValueOf (string? value)
		{
			// The managed string becomes a Java string local reference, which the finally block
			// deletes even when the Java call throws, as Java's valueOf does for an unknown name.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// One stack slot matches the single String parameter in the method descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/Telemetry;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Telemetry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Telemetry']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/bugsnag/android/Telemetry;", "")]
		public unsafe static global::Com.Bugsnag.Android.Telemetry?[] Values ()
		{
			// A null argument pointer means the call takes no parameters, and GetArray copies the
			// returned Java array into a managed array of Telemetry wrappers.
			return (global::Com.Bugsnag.Android.Telemetry?[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/bugsnag/android/Telemetry;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Bugsnag.Android.Telemetry));
		}
		/// <summary>
		/// A static field initializer runs before any static member of the type is first used, so
		/// the properties and methods above can rely on it even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Telemetry", typeof (Telemetry));
	}
}

/*
 * Exposes the Java enum com/bugsnag/android/ErrorType to managed code. Each static property reads
 * one enum constant through a static field lookup and returns its wrapper. FromDescriptor, ValueOf
 * and Values call the enum's static methods. All of them resolve Java members through the shared
 * _members table. The class is sealed and its constructor internal, so each ErrorType instance
 * wraps an object handed out by Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']"
	[global::Android.Runtime.Register ("com/bugsnag/android/ErrorType", DoNotGenerateAcw=true)]
	public sealed class ErrorType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/field[@name='ANDROID']"
		[Register ("ANDROID")]
		public static global::Com.Bugsnag.Android.ErrorType Android {
			get {
				const string __id = "ANDROID.Lcom/bugsnag/android/ErrorType;";
				// Nothing is cached here: each read of the property makes a fresh JNI static field
				// read that returns a local reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets GetObject release that reference; the ! asserts the enum
				// constant is not null, which Java enum constants never are.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/field[@name='C']"
		[Register ("C")]
		public static global::Com.Bugsnag.Android.ErrorType C {
			get {
				const string __id = "C.Lcom/bugsnag/android/ErrorType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/field[@name='DART']"
		[Register ("DART")]
		public static global::Com.Bugsnag.Android.ErrorType Dart {
			get {
				const string __id = "DART.Lcom/bugsnag/android/ErrorType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/field[@name='REACTNATIVEJS']"
		[Register ("REACTNATIVEJS")]
		public static global::Com.Bugsnag.Android.ErrorType Reactnativejs {
			get {
				const string __id = "REACTNATIVEJS.Lcom/bugsnag/android/ErrorType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Bugsnag.Android.ErrorType Unknown {
			get {
				const string __id = "UNKNOWN.Lcom/bugsnag/android/ErrorType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/method[@name='fromDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fromDescriptor", "(Ljava/lang/String;)Lcom/bugsnag/android/ErrorType;", "")]
		public static unsafe global::Com.Bugsnag.Android.ErrorType? FromDescriptor (string? desc)
		{
			const string __id = "fromDescriptor.(Ljava/lang/String;)Lcom/bugsnag/android/ErrorType;";
			// The descriptor string becomes a local reference that the finally block releases; a
			// null desc is sent as Java null.
			IntPtr native_desc = JNIEnv.NewString (desc);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_desc);
				// A static call: no instance is passed, only the argument block.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A Java null result becomes null, hence the nullable return.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_desc);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/ErrorType;", "")]
		public static unsafe global::Com.Bugsnag.Android.ErrorType? ValueOf (string? value)
		{
			// Java enum valueOf matches the constant name exactly: ValueOf("DART") gives the same
			// constant as Dart, while ValueOf("Dart") makes Java throw IllegalArgumentException,
			// which surfaces as a managed exception.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/ErrorType;";
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.ErrorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released even when the lookup throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/bugsnag/android/ErrorType;", "")]
		public static unsafe global::Com.Bugsnag.Android.ErrorType[] Values ()
		{
			const string __id = "values.()[Lcom/bugsnag/android/ErrorType;";
			// Java's values() returns a new array on each call, so changing it does not affect the
			// enum.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a managed ErrorType[] from the Java array, wrapping each element,
			// and releases the array reference.
			return (global::Com.Bugsnag.Android.ErrorType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Bugsnag.Android.ErrorType))!;
		}

		/// <summary>
		/// Table for the enum class; every static field and method lookup above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/ErrorType", typeof (ErrorType));
		internal static new IntPtr class_ref {
			get {
				// JNI handle of the enum class; hides the base member of the same name.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands this class's table to the base so base operations target the ErrorType Java
			// class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Threshold class and type name ErrorType as the Java type this wrapper stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime wraps Java constants through this; managed code cannot create new enum
		/// values.
		/// </summary>
		internal ErrorType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

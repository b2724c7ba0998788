/*
 * Exposes the Java enum com.bugsnag.android.Thread$State to managed code as a class whose
 * instances wrap the Java enum constants. Every member goes through the shared _members table. The
 * seven constant properties read Java static fields, and Descriptor calls an instance method.
 * ByDescriptor, ForThread, ValueOf and Values call static methods. Each returned Java reference is
 * wrapped with TransferLocalRef, so the wrapper takes over the JNI local reference. Each Java
 * string made for an argument is deleted in a finally block once the call returns or throws.
 */
#nullable restore
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	public partial class Thread {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']"
		[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/Thread$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {
			/// <summary>
			/// Binds this type to its JNI class name and caches field and method lookups, keyed by
			/// the name-plus-signature id strings used below. Every static property, static method
			/// and the instance getter depend on it, so the class name must match the Java class
			/// exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Thread$State", typeof (State));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='BLOCKED']"
			[Register ("BLOCKED")]
			public static global::Com.Bugsnag.Android.Thread.State Blocked {
				// Each read does a fresh JNI static-field read rather than keeping the result. The
				// id is the field name joined to its JNI type signature. TransferLocalRef hands
				// the local reference to the returned wrapper, and the null-forgiving operator
				// marks the result as non-null. The other six constants below follow the same
				// steps.
				get {
					const string __id = "BLOCKED.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='NEW']"
			[Register ("NEW")]
			public static global::Com.Bugsnag.Android.Thread.State New {
				get {
					const string __id = "NEW.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='RUNNABLE']"
			[Register ("RUNNABLE")]
			public static global::Com.Bugsnag.Android.Thread.State Runnable {
				get {
					const string __id = "RUNNABLE.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='TERMINATED']"
			[Register ("TERMINATED")]
			public static global::Com.Bugsnag.Android.Thread.State Terminated {
				get {
					const string __id = "TERMINATED.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='TIMED_WAITING']"
			[Register ("TIMED_WAITING")]
			public static global::Com.Bugsnag.Android.Thread.State TimedWaiting {
				get {
					const string __id = "TIMED_WAITING.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Com.Bugsnag.Android.Thread.State Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/field[@name='WAITING']"
			[Register ("WAITING")]
			public static global::Com.Bugsnag.Android.Thread.State Waiting {
				get {
					const string __id = "WAITING.Lcom/bugsnag/android/Thread$State;";
					var __object = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__object.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Raw JNI handle of the Java class, for other binding code in this assembly that needs
			/// the class reference directly.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the Java.Lang.Object base this type's member table for instance calls. It is
			/// hidden from debugger and editor listings because callers never use it directly.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, describes this binding's own Java class and managed
			/// type to the base class. Both come from _members, so they always agree.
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
			/// Used when an existing Java reference is wrapped, such as by GetObject in the getters
			/// above. The transfer value tells the base how to treat the incoming handle, for
			/// example by taking over a local reference. Being internal, it gives managed callers
			/// no way to make new constants.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/method[@name='getDescriptor' and count(parameter)=0]"
			public unsafe string? Descriptor {
				[Register ("getDescriptor", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getDescriptor.()Ljava/lang/String;";
					// Calls getDescriptor by JNI dispatch on this constant. GetString converts the
					// returned Java string to a managed string, and TransferLocalRef frees the
					// local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/method[@name='byDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("byDescriptor", "(Ljava/lang/String;)Lcom/bugsnag/android/Thread$State;", "")]
			public static unsafe global::Com.Bugsnag.Android.Thread.State? ByDescriptor (string? descriptor)
			{
				const string __id = "byDescriptor.(Ljava/lang/String;)Lcom/bugsnag/android/Thread$State;";
				// The Java copy of the descriptor is a JNI local reference. The finally block
				// frees it even if the static call throws.
				IntPtr native_descriptor = JNIEnv.NewString (descriptor);
				try {
					// The one-slot argument buffer lives on the stack, so it needs no cleanup and
					// is valid only during this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_descriptor);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_descriptor);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/method[@name='forThread' and count(parameter)=1 and parameter[1][@type='java.lang.Thread']]"
			[Register ("forThread", "(Ljava/lang/Thread;)Lcom/bugsnag/android/Thread$State;", "")]
			public static unsafe global::Com.Bugsnag.Android.Thread.State? ForThread (global::Java.Lang.Thread? thread)
			{
				const string __id = "forThread.(Ljava/lang/Thread;)Lcom/bugsnag/android/Thread$State;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null thread is sent to Java as a null reference (IntPtr.Zero). Otherwise
					// the wrapper's underlying Java handle is passed.
					__args [0] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the managed wrapper, and the Java reference behind its handle,
					// reachable until the call above has finished using the raw handle.
					GC.KeepAlive (thread);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/Thread$State;", "")]
			public static unsafe global::Com.Bugsnag.Android.Thread.State? ValueOf (string? name)
			{
				// Calls the Java enum's static valueOf, which matches a constant's declared Java
				// name such as "TIMED_WAITING", not the managed property name TimedWaiting.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/Thread$State;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Thread.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Thread']/class[@name='State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/bugsnag/android/Thread$State;", "")]
			public static unsafe global::Com.Bugsnag.Android.Thread.State?[]? Values ()
			{
				const string __id = "values.()[Lcom/bugsnag/android/Thread$State;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() returns a Java array. GetArray builds a managed State array from it,
				// typed by the element type given here, and TransferLocalRef frees the array's
				// local reference.
				return (global::Com.Bugsnag.Android.Thread.State?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Bugsnag.Android.Thread.State));
			}
		}
	}
}

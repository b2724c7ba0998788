/*
 * Exposes the constants of a Java enum to managed code and lets callers resolve one by name or
 * list them all. Each static property reads the matching Java static field through the shared
 * _members binding and wraps the returned reference in a managed TaskType. ValueOf and Values call
 * the Java class's static valueOf and values methods through that same binding. All lookups and
 * the overridden peer properties go through _members, which the static readonly initialiser sets
 * up before any member can run.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Bugsnag.Android.Internal {
	/// <java-name>
	/// com/bugsnag/android/internal/TaskType
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/TaskType", DoNotGenerateAcw=true)]
	public sealed class TaskType : global::Java.Lang.Enum {


		/// <java-name>
		/// DEFAULT
		/// </java-name>
		[global::Android.Runtime.Register ("DEFAULT")]
		public static global::Com.Bugsnag.Android.Internal.TaskType Default {
			get {
				// The lookup key joins the Java constant name and its type descriptor with a dot.
				// TransferLocalRef hands ownership of the fetched local reference to GetObject, so
				// no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.TaskType> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/bugsnag/android/internal/TaskType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERROR_REQUEST
		/// </java-name>
		[global::Android.Runtime.Register ("ERROR_REQUEST")]
		public static global::Com.Bugsnag.Android.Internal.TaskType ErrorRequest {
			get {
				// Same lookup as Default, differing only in the field name inside the key; a
				// mistyped name or descriptor would only fail at run time, when the property is
				// read.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.TaskType> (_members.StaticFields.GetObjectValue ("ERROR_REQUEST.Lcom/bugsnag/android/internal/TaskType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INTERNAL_REPORT
		/// </java-name>
		[global::Android.Runtime.Register ("INTERNAL_REPORT")]
		public static global::Com.Bugsnag.Android.Internal.TaskType InternalReport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.TaskType> (_members.StaticFields.GetObjectValue ("INTERNAL_REPORT.Lcom/bugsnag/android/internal/TaskType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// IO
		/// </java-name>
		[global::Android.Runtime.Register ("IO")]
		public static global::Com.Bugsnag.Android.Internal.TaskType Io {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.TaskType> (_members.StaticFields.GetObjectValue ("IO.Lcom/bugsnag/android/internal/TaskType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SESSION_REQUEST
		/// </java-name>
		[global::Android.Runtime.Register ("SESSION_REQUEST")]
		public static global::Com.Bugsnag.Android.Internal.TaskType SessionRequest {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.TaskType> (_members.StaticFields.GetObjectValue ("SESSION_REQUEST.Lcom/bugsnag/android/internal/TaskType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared JNI binding for the Java class, keyed by its slash-separated name and tied to
		/// this managed type; every field read and static call in the class resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/internal/TaskType", typeof (TaskType));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same binding rather than looked up
		/// again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper is
		/// bound to, both taken from _members.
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
		/// Wraps an existing Java reference; transfer says whether the new object takes over that
		/// reference. It is internal, so instances come from the GetObject calls in this class.
		/// </summary>
		internal TaskType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
#pragma warning disable CA1707, CS1591
		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/bugsnag/android/internal/TaskType;", "")]
		public static unsafe global::Com.Bugsnag.Android.Internal.TaskType ValueOf (string value)
		{
			// Creates a Java string local reference from the managed name; the finally block
			// releases it whether valueOf returns or throws.
			var __value = JNIEnv.NewString (value);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/bugsnag/android/internal/TaskType;";
			try {
				// One-slot argument buffer on the stack, matching the single String parameter in
				// the descriptor.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Ownership of the returned local reference passes to the managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Internal.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/bugsnag/android/internal/TaskType;", "")]
		public static unsafe global::Com.Bugsnag.Android.Internal.TaskType[] Values ()
		{
			const string __id = "values.()[Lcom/bugsnag/android/internal/TaskType;";
			// Passing null arguments fits the parameterless values() descriptor; GetArray turns
			// the returned Java array into a managed TaskType array, and TransferLocalRef lets it
			// release the array reference.
			return (global::Com.Bugsnag.Android.Internal.TaskType[])JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Bugsnag.Android.Internal.TaskType));
		}

#pragma warning restore CA1707, CS1591
	}
}

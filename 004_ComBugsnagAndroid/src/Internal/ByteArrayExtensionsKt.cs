/*
 * Binds the Java class com/bugsnag/android/internal/ByteArrayExtensionsKt as a sealed managed
 * wrapper that carries only the peer plumbing and exposes no Java methods or fields. The static
 * _members table resolves the Java class once. class_ref, JniPeerMembers and ThresholdClass all
 * read that one handle, while ThresholdType reports the managed type registered with it.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

	namespace Com.Bugsnag.Android.Internal {
	/// <summary>
	/// Register ties this type to the Java class name; DoNotGenerateAcw means no Java callable
	/// wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/ByteArrayExtensionsKt", DoNotGenerateAcw=true)]
	public sealed class ByteArrayExtensionsKt : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle from _members, shared by every instance.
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
			// Gives the base class the shared lookup table, so any inherited JNI call resolves
			// against this Java class.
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
		internal ByteArrayExtensionsKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The class name here must match the one in the Register attribute above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/internal/ByteArrayExtensionsKt", typeof (ByteArrayExtensionsKt));
	}
}
#pragma warning restore 1591

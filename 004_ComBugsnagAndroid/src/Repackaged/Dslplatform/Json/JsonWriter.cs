/*
 * Binds the repackaged dsl-json JsonWriter Java class as a sealed peer with no callable members,
 * together with its nested WriteObject interface. The interface's JNI name uses $ because it is a
 * nested Java type. JavaTypeParameters records its generic parameter T.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
	// The repackaged dsl-json writer; the wrappers pass it along and name its WriteObject callback type.
	[global::Android.Runtime.Register ("com/bugsnag/android/repackaged/dslplatform/json/JsonWriter", DoNotGenerateAcw=true)]
	public sealed partial class JsonWriter : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name includes the repackaged package path, so it must be kept exactly as the
		/// Java class is named.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/repackaged/dslplatform/json/JsonWriter", typeof (JsonWriter));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// The constructor is internal because the class is sealed, so nothing outside this
		/// assembly calls it except the runtime.
		/// </summary>
		internal JsonWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public partial interface IWriteObject : IJavaObject, IDisposable, IJavaPeerable {
		}
	}
}

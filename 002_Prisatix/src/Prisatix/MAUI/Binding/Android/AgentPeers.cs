/*
 * Declares managed peer types for Java agent classes and interfaces so that other bindings can use
 * them as C# types. They carry no Java methods of their own, only the plumbing Java.Interop needs
 * to wrap an existing Java reference. Each class keeps a static XAPeerMembers keyed by its JNI
 * class name and returns it from JniPeerMembers. Each class exposes only a protected (IntPtr,
 * JniHandleOwnership) constructor, so instances come from the runtime wrapping references that
 * Java hands back, not from outside construction. The interfaces declare no members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android
{
	// Agent classes that the bound wrappers name as bases or parameter types; no member of theirs is called.
	[global::Android.Runtime.Register ("com/prisatix/android/agent/DTXActionImpl", DoNotGenerateAcw=true)]
	public partial class DTXActionImpl : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for this class's Java members, bound to the JNI class name
		/// com/prisatix/android/agent/DTXActionImpl; the string must name the same class as the
		/// Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/DTXActionImpl", typeof (DTXActionImpl));
		/// <summary>
		/// Overriding JniPeerMembers makes lookups done through the Java.Lang.Object base use this
		/// class's table rather than the base's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class handle and managed
		/// type to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this peer takes over and later
		/// deletes that reference or leaves it with the caller.
		/// </summary>
		protected DTXActionImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[global::Android.Runtime.Register ("com/prisatix/android/agent/CommunicationManager", DoNotGenerateAcw=true)]
	public partial class CommunicationManager : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/CommunicationManager", typeof (CommunicationManager));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected CommunicationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[global::Android.Runtime.Register ("com/prisatix/android/agent/CustomSegment", DoNotGenerateAcw=true)]
	public partial class CustomSegment : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/CustomSegment", typeof (CustomSegment));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected CustomSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[global::Android.Runtime.Register ("com/prisatix/android/agent/ErrorSegment", DoNotGenerateAcw=true)]
	public partial class ErrorSegment : global::Prisatix.MAUI.Binding.Android.CustomSegment {
		/// <summary>
		/// ErrorSegment derives from CustomSegment in C# but keeps its own table, so lookups made
		/// through an ErrorSegment resolve against the ErrorSegment Java class, not CustomSegment.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/ErrorSegment", typeof (ErrorSegment));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// Forwards the reference and ownership flag unchanged through CustomSegment's constructor
		/// to Java.Lang.Object.
		/// </summary>
		protected ErrorSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Prisatix.MAUI.Binding.Android.Data
{
	[global::Android.Runtime.Register ("com/prisatix/android/agent/data/Session", DoNotGenerateAcw=true)]
	public partial class Session : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name carries the data subpackage, so the C# namespace and this Java package path
		/// have to be kept matching in both the Register attribute and this string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/data/Session", typeof (Session));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected Session (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Prisatix.MAUI.Binding.Android.Crash
{
	[Register ("com/prisatix/android/agent/crash/CrashListener", DoNotGenerateAcw=true)]
	public partial interface ICrashListener : IJavaObject, IDisposable, IJavaPeerable {
	}
}

namespace Prisatix.MAUI.Binding.Android.Events.Eventsapi
{
	[Register ("com/prisatix/android/agent/events/eventsapi/AttributeFilter", DoNotGenerateAcw=true)]
	public partial interface IAttributeFilter : IJavaObject, IDisposable, IJavaPeerable {
	}
}

namespace Com.Prisatix.Android.Ragetap.Detection
{
	[Register ("com/prisatix/android/ragetap/detection/RageTapListener", DoNotGenerateAcw=true)]
	public partial interface IRageTapListener : IJavaObject, IDisposable, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/prisatix/android/ragetap/detection/RageTap", DoNotGenerateAcw=true)]
	public partial class RageTap : global::Java.Lang.Object {
		/// <summary>
		/// RageTap lives in a namespace derived from its Java package, outside the
		/// Prisatix.MAUI.Binding.Android tree, so code using it needs the
		/// Com.Prisatix.Android.Ragetap.Detection namespace.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/ragetap/detection/RageTap", typeof (RageTap));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected RageTap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

/*
 * Declares managed peers for Java classes of the Bugsnag Android library, so bound members can
 * take or return them. Each class carries only the peer plumbing: a static JniPeerMembers keyed by
 * its JNI class name, the threshold overrides, and the handle constructor that wraps an existing
 * Java object. No class has a public constructor. The hierarchy follows Java's: AppWithState
 * extends App, DeviceWithState extends Device, and ThreadSendPolicy and DeliveryStatus derive from
 * Java.Lang.Enum. BackgroundTaskService sits in an Internal namespace to match its Java package.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{
	// Bugsnag classes that the bound wrappers name as parameter, return or base types; no member of theirs is called.
	[global::Android.Runtime.Register ("com/bugsnag/android/Breadcrumb", DoNotGenerateAcw=true)]
	public partial class Breadcrumb : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class name must equal the one in the Register attribute, since both identify the
		/// same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Breadcrumb", typeof (Breadcrumb));
		/// <summary>
		/// Returning this class's own peer members sends every JNI lookup to the Breadcrumb Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Gives the JNI class handle for Breadcrumb itself, which the base class compares against.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// The runtime calls this to wrap a breadcrumb created on the Java side. The transfer value
		/// decides whether the peer takes over the JNI reference.
		/// </summary>
		protected Breadcrumb (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/User", DoNotGenerateAcw=true)]
	public partial class User : global::Java.Lang.Object {
		/// <summary>
		/// Each class needs its own static instance instead of inheriting one, so that lookups
		/// resolve against User rather than Java.Lang.Object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/User", typeof (User));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// This constructor is protected, so a wrapper can only come from the runtime or a
		/// subclass.
		/// </summary>
		protected User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/LastRunInfo", DoNotGenerateAcw=true)]
	public partial class LastRunInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer member table for the LastRunInfo Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/LastRunInfo", typeof (LastRunInfo));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected LastRunInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/EndpointConfiguration", DoNotGenerateAcw=true)]
	public partial class EndpointConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer member table for the EndpointConfiguration Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/EndpointConfiguration", typeof (EndpointConfiguration));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected EndpointConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/DeliveryParams", DoNotGenerateAcw=true)]
	public partial class DeliveryParams : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer member table for the DeliveryParams Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/DeliveryParams", typeof (DeliveryParams));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DeliveryParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/Notifier", DoNotGenerateAcw=true)]
	public partial class Notifier : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer member table for the Notifier Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Notifier", typeof (Notifier));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected Notifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/NativeStackframe", DoNotGenerateAcw=true)]
	public partial class NativeStackframe : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer member table for the NativeStackframe Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/NativeStackframe", typeof (NativeStackframe));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected NativeStackframe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/App", DoNotGenerateAcw=true)]
	public partial class App : global::Java.Lang.Object {
		/// <summary>
		/// App is the base of AppWithState below, so a subclass wrapper runs this constructor
		/// through its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/App", typeof (App));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected App (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/AppWithState", DoNotGenerateAcw=true)]
	public partial class AppWithState : global::Com.Bugsnag.Android.App {
		/// <summary>
		/// AppWithState overrides JniPeerMembers even though App already does, so its calls resolve
		/// against AppWithState's Java class rather than App's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/AppWithState", typeof (AppWithState));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		/// <summary>
		/// Here ManagedPeerType is AppWithState, so the threshold separates AppWithState from App
		/// and from any managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// This passes the handle up through App's constructor to Java.Lang.Object.
		/// </summary>
		protected AppWithState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/DeviceWithState", DoNotGenerateAcw=true)]
	public partial class DeviceWithState : global::Com.Bugsnag.Android.Device {
		/// <summary>
		/// DeviceWithState derives from Device, as its Java class does, and keeps its own peer
		/// members for the same reason as AppWithState.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/DeviceWithState", typeof (DeviceWithState));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DeviceWithState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/StateEvent", DoNotGenerateAcw=true)]
	public abstract partial class StateEvent : global::Java.Lang.Object {
		/// <summary>
		/// StateEvent is abstract, so managed code can't create it directly. Its only constructor
		/// serves subclasses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/StateEvent", typeof (StateEvent));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected StateEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/ThreadSendPolicy", DoNotGenerateAcw=true)]
	public sealed partial class ThreadSendPolicy : global::Java.Lang.Enum {
		/// <summary>
		/// ThreadSendPolicy is sealed and derives from Java.Lang.Enum, because the Java type is an
		/// enum.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/ThreadSendPolicy", typeof (ThreadSendPolicy));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// The constructor is internal rather than protected because a sealed enum wrapper has no
		/// subclasses to call it.
		/// </summary>
		internal ThreadSendPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
	[global::Android.Runtime.Register ("com/bugsnag/android/DeliveryStatus", DoNotGenerateAcw=true)]
	public sealed partial class DeliveryStatus : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer member table for the DeliveryStatus Java enum.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/DeliveryStatus", typeof (DeliveryStatus));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// As with ThreadSendPolicy, only code in this assembly or the runtime wraps DeliveryStatus
		/// handles.
		/// </summary>
		internal DeliveryStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Com.Bugsnag.Android.Internal
{
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/BackgroundTaskService", DoNotGenerateAcw=true)]
	public partial class BackgroundTaskService : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name includes the internal package, which is why this class sits in a separate
		/// namespace.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/internal/BackgroundTaskService", typeof (BackgroundTaskService));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// BackgroundTaskService follows the same pattern: a protected handle constructor and no
		/// managed creation.
		/// </summary>
		protected BackgroundTaskService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

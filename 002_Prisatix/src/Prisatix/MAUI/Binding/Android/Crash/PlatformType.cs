/*
 * Exposes the two Java constants of the crash PlatformType enum as static C# properties. Each
 * property reads its static field by name and descriptor through XAPeerMembers and wraps the
 * result. These values are the first argument to Prisatix.ReportCrash and Prisatix.ReportError.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Crash
{
	// The platform a crash or error is reported for (Java enum com.prisatix.android.agent.crash.PlatformType).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/crash/PlatformType", DoNotGenerateAcw=true)]
	public sealed partial class PlatformType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/crash/PlatformType", typeof (PlatformType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal PlatformType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("CUSTOM")]
		public static global::Prisatix.MAUI.Binding.Android.Crash.PlatformType? Custom {
			get {
				// Unlike DataCollectionLevel, each getter inlines the field read instead of
				// sharing a helper, so a new constant needs its own "NAME.descriptor" id written
				// out in full.
				var __v = _members.StaticFields.GetObjectValue ("CUSTOM.Lcom/prisatix/android/agent/crash/PlatformType;");
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Crash.PlatformType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("XAMARIN")]
		public static global::Prisatix.MAUI.Binding.Android.Crash.PlatformType? Xamarin {
			get {
				var __v = _members.StaticFields.GetObjectValue ("XAMARIN.Lcom/prisatix/android/agent/crash/PlatformType;");
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Crash.PlatformType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

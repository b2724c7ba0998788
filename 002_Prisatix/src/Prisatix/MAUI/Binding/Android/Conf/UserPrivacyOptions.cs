/*
 * Wraps the Java enum of data collection levels and the privacy options object with its nested
 * builder. Enum constants are read from Java static fields on each access, and options are read
 * through virtual getters. The options object has no setters here; new values come from asking an
 * existing options object for a Builder, setting the level and crash opt-in on it, and calling
 * Build. Each builder setter returns the builder so calls chain, and the built object can be
 * passed to Prisatix.ApplyUserPrivacyOptions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Conf
{
	// How much the agent may collect (Java enum com.prisatix.android.agent.conf.DataCollectionLevel).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/DataCollectionLevel", DoNotGenerateAcw=true)]
	public sealed partial class DataCollectionLevel : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/conf/DataCollectionLevel", typeof (DataCollectionLevel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so code outside this assembly obtains enum instances only through the static
		/// properties below, which wrap Java's own constants.
		/// </summary>
		internal DataCollectionLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each property calls Get with "FIELD.descriptor"; e.g.
		/// OFF.Lcom/prisatix/android/agent/conf/DataCollectionLevel; names the static field OFF,
		/// whose type is this enum class.
		/// </summary>
		[Register ("OFF")]
		public static global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel? Off => Get ("OFF.Lcom/prisatix/android/agent/conf/DataCollectionLevel;");

		[Register ("PERFORMANCE")]
		public static global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel? Performance => Get ("PERFORMANCE.Lcom/prisatix/android/agent/conf/DataCollectionLevel;");

		[Register ("USER_BEHAVIOR")]
		public static global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel? UserBehavior => Get ("USER_BEHAVIOR.Lcom/prisatix/android/agent/conf/DataCollectionLevel;");

		/// <summary>
		/// Reads the static field and wraps it; every access makes a new JNI field read, so hot
		/// code can keep the result in a variable.
		/// </summary>
		static global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel? Get (string __id)
		{
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// The user's privacy choices (com.prisatix.android.agent.conf.UserPrivacyOptions).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/UserPrivacyOptions", DoNotGenerateAcw=true)]
	public partial class UserPrivacyOptions : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/conf/UserPrivacyOptions", typeof (UserPrivacyOptions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected UserPrivacyOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the virtual getDataCollectionLevel(); the enum object it returns is wrapped the
		/// same way as the static constants and can be passed back to
		/// Builder.WithDataCollectionLevel.
		/// </summary>
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel? DataCollectionLevel {
			[Register ("getDataCollectionLevel", "()Lcom/prisatix/android/agent/conf/DataCollectionLevel;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataCollectionLevel.()Lcom/prisatix/android/agent/conf/DataCollectionLevel;", this, null);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Boolean getter with descriptor ()Z, read from Java on each access.
		/// </summary>
		public virtual unsafe bool IsCrashReportingOptedIn {
			[Register ("isCrashReportingOptedIn", "()Z", "")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCrashReportingOptedIn.()Z", this, null); }
		}

		/// <summary>
		/// Instance method, so an existing options value, e.g. Prisatix.UserPrivacyOptions, is
		/// needed to start a Builder; the Builder itself has only a protected constructor.
		/// </summary>
		[Register ("newBuilder", "()Lcom/prisatix/android/agent/conf/UserPrivacyOptions$Builder;", "")]
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions.Builder? NewBuilder ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newBuilder.()Lcom/prisatix/android/agent/conf/UserPrivacyOptions$Builder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/UserPrivacyOptions$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// A separate table keyed by the nested class name with $, the JNI form of a Java inner
			/// class; inside Builder this _members hides the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/conf/UserPrivacyOptions$Builder", typeof (Builder));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register ("withDataCollectionLevel", "(Lcom/prisatix/android/agent/conf/DataCollectionLevel;)Lcom/prisatix/android/agent/conf/UserPrivacyOptions$Builder;", "")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions.Builder? WithDataCollectionLevel (global::Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel? dataCollectionLevel)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null level becomes a Java null reference; only the Handle goes into the
					// buffer, so the buffer alone does not keep the wrapper reachable.
					__args [0] = new JniArgumentValue ((dataCollectionLevel == null) ? IntPtr.Zero : dataCollectionLevel.Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withDataCollectionLevel.(Lcom/prisatix/android/agent/conf/DataCollectionLevel;)Lcom/prisatix/android/agent/conf/UserPrivacyOptions$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the level's wrapper reachable until the Java call has returned, so its
					// finalizer cannot release the Java reference while the call is running.
					global::System.GC.KeepAlive (dataCollectionLevel);
				}
			}

			[Register ("withCrashReportingOptedIn", "(Z)Lcom/prisatix/android/agent/conf/UserPrivacyOptions$Builder;", "")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions.Builder? WithCrashReportingOptedIn (bool crashReportingOptedIn)
			{
				// A boolean goes straight into the slot; there is no reference to release or keep
				// alive, hence no try/finally here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (crashReportingOptedIn);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withCrashReportingOptedIn.(Z)Lcom/prisatix/android/agent/conf/UserPrivacyOptions$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Produces a new UserPrivacyOptions from the builder's current settings; pass it to
			/// Prisatix.ApplyUserPrivacyOptions to hand it to the agent.
			/// </summary>
			[Register ("build", "()Lcom/prisatix/android/agent/conf/UserPrivacyOptions;", "")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions? Build ()
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/prisatix/android/agent/conf/UserPrivacyOptions;", this, null);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

/*
 * Lets C# obtain an agent Configuration in one of two ways: from the factory's static getter, or
 * by chaining the builder. The builder's constructor creates the Java builder from two strings.
 * Each With call passes one boolean to a Java setter and wraps the builder that setter returns,
 * and BuildConfiguration hands back the finished Configuration. Configuration itself exposes only
 * two read-only flags fetched by virtual JNI calls. Each Java call is resolved by a
 * "name.signature" id in the class's static XAPeerMembers table, and each returned object
 * reference is wrapped with TransferLocalRef, so the wrapper takes over the local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Conf
{
	// The agent's start configuration (com.prisatix.android.agent.conf.Configuration).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/Configuration", DoNotGenerateAcw=true)]
	public partial class Configuration : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/conf/Configuration", typeof (Configuration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected Configuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls isAutoStart with descriptor ()Z, meaning no arguments and a Java boolean result
		/// converted to a C# bool; each read crosses into Java, and nothing is cached here.
		/// </summary>
		public virtual unsafe bool AutoStart {
			[Register ("isAutoStart", "()Z", "")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAutoStart.()Z", this, null); }
		}

		/// <summary>
		/// Read on every access like AutoStart; this wrapper has no setter, so the value reflects
		/// only how the Java Configuration was built.
		/// </summary>
		public virtual unsafe bool DebugLogLevel {
			[Register ("isDebugLogLevel", "()Z", "")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDebugLogLevel.()Z", this, null); }
		}
	}

	// Reads the configuration the app packs with it (com.prisatix.android.agent.conf.ConfigurationFactory).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/ConfigurationFactory", DoNotGenerateAcw=true)]
	public partial class ConfigurationFactory : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/conf/ConfigurationFactory", typeof (ConfigurationFactory));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected ConfigurationFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Backed by the Java static getConfiguration; StaticMethods needs no receiver, and null is
		/// passed as the argument list because the method takes none.
		/// </summary>
		public static unsafe global::Prisatix.MAUI.Binding.Android.Conf.Configuration? Configuration {
			[Register ("getConfiguration", "()Lcom/prisatix/android/agent/conf/Configuration;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getConfiguration.()Lcom/prisatix/android/agent/conf/Configuration;", null);
				// TransferLocalRef lets GetObject take over the local reference; a Java null comes
				// back as a C# null, which is why the property is nullable.
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Builds a Configuration from an application id and beacon url (com.prisatix.android.agent.conf.PrisatixConfigurationBuilder).
	[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/PrisatixConfigurationBuilder", DoNotGenerateAcw=true)]
	public partial class PrisatixConfigurationBuilder : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/conf/PrisatixConfigurationBuilder", typeof (PrisatixConfigurationBuilder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected PrisatixConfigurationBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call starts with no handle so the body below can create the Java object itself.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PrisatixConfigurationBuilder (string? applicationId, string? beaconUrl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer was already bound to a Java object before the body
			// ran, so creating a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// NewString copies each C# string into a Java local reference; both references are
			// deleted in the finally block whether or not construction throws.
			IntPtr native_applicationId = JNIEnv.NewString (applicationId);
			IntPtr native_beaconUrl = JNIEnv.NewString (beaconUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_applicationId);
				__args [1] = new JniArgumentValue (native_beaconUrl);
				// GetType() is passed so that a managed subclass is created as its own Java type.
				// SetHandle must bind the new reference to this peer before FinishCreateInstance
				// runs the (String, String) Java constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_applicationId);
				JNIEnv.DeleteLocalRef (native_beaconUrl);
			}
		}

		/// <summary>
		/// Takes one boolean and returns the builder, so calls chain, e.g. new
		/// PrisatixConfigurationBuilder(id,
		/// url).WithCrashReporting(true)?.WithDebugLogging(false)?.BuildConfiguration(); the return
		/// is nullable, hence ?. in a chain.
		/// </summary>
		[Register ("withCrashReporting", "(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", "")]
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder? WithCrashReporting (bool crashReporting)
			=> With ("withCrashReporting.(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", crashReporting);

		[Register ("withDebugLogging", "(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", "")]
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder? WithDebugLogging (bool debugLogging)
			=> With ("withDebugLogging.(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", debugLogging);

		[Register ("withUserOptIn", "(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", "")]
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder? WithUserOptIn (bool userOptIn)
			=> With ("withUserOptIn.(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", userOptIn);

		[Register ("withCertificateValidation", "(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", "")]
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder? WithCertificateValidation (bool certificateValidation)
			=> With ("withCertificateValidation.(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder;", certificateValidation);

		/// <summary>
		/// Shared body of the four boolean setters. __id is the lookup key:
		/// withUserOptIn.(Z)Lcom/prisatix/android/agent/conf/PrisatixConfigurationBuilder; splits
		/// into the Java method withUserOptIn and a descriptor that takes a boolean and returns the
		/// builder. The one-slot buffer holds exactly one boolean, so any new setter routed here
		/// needs a (Z) descriptor with that return type.
		/// </summary>
		unsafe global::Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder? With (string __id, bool value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("buildConfiguration", "()Lcom/prisatix/android/agent/conf/Configuration;", "")]
		public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.Configuration? BuildConfiguration ()
		{
			// A virtual call, so an override in a Java subclass of the builder is the one that
			// runs; the Configuration it returns is the type Prisatix.Startup takes.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildConfiguration.()Lcom/prisatix/android/agent/conf/Configuration;", this, null);
			return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

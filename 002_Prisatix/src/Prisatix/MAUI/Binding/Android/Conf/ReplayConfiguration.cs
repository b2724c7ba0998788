/*
 * Wraps a Java configuration class and its nested builder so managed code can read settings from a
 * Java object and create new ones, with every call passed through JNI. Each type keeps one static
 * peer-members table, keyed by the Java class name, that resolves methods from "name.signature"
 * strings. The getters call Java with no arguments and return the primitive result. Builder
 * methods place their one argument in a stack-allocated JNI argument slot and wrap the returned
 * Java reference in a managed peer. Typical use is to get a Builder from InvokeBuilder, NewBuilder
 * or a constructor, chain the With calls, then call Build. The static n_ callbacks and their
 * handler getters let Java calls reach managed overrides of the builder's virtual methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Conf {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']"
	[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/ReplayConfiguration", DoNotGenerateAcw=true)]
	public sealed class ReplayConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the Java class, read from the shared peer-members table, so it
		/// gives the same handle as ThresholdClass.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the class's own peer-members table to the Java.Lang.Object base, which uses it
		/// to resolve methods on this wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The base class uses the threshold class and type to tell this exact type apart from
		/// managed subclasses when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the managed type the table was created for, so a subclass instance compares
		/// unequal to it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether the wrapper takes
		/// ownership of the handle. The class is sealed and has no public constructor, so managed
		/// code gets instances from Build and not with new.
		/// </summary>
		internal ReplayConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='getCrashesEnabled' and count(parameter)=0]"
		public unsafe bool CrashesEnabled {
			// Binds the getter to the Java method getCrashesEnabled with JNI signature "()Z",
			// meaning no parameters and a boolean result.
			[Register ("getCrashesEnabled", "()Z", "")]
			get {
				const string __id = "getCrashesEnabled.()Z";
				// The id string must match the Java name and signature exactly, because the
				// peer-members table resolves the method from it; null means no arguments.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='getFullSessionConfigReceived' and count(parameter)=0]"
		public unsafe bool FullSessionConfigReceived {
			// Same pattern as CrashesEnabled: a boolean getter with no parameters, called on the
			// Java instance behind this wrapper.
			[Register ("getFullSessionConfigReceived", "()Z", "")]
			get {
				const string __id = "getFullSessionConfigReceived.()Z";
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "")]
		public static unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder InvokeBuilder ()
		{
			// Static Java call, so no instance is passed. The result is a JNI local reference that
			// GetObject turns into a Builder peer, taking ownership of that local reference
			// because of TransferLocalRef.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("builder.()Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", null);
			// TransferLocalRef hands the local reference to the wrapper machinery, so the caller
			// does not release it again here.
			return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='isCaptureOn' and count(parameter)=0]"
		public unsafe bool IsCaptureOn {
			[Register ("isCaptureOn", "()Z", "")]
			get {
				// Key for isCaptureOn; the Java name uses an "is" prefix, while the other boolean
				// getters use "get".
				const string __id = "isCaptureOn.()Z";
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='newBuilder' and count(parameter)=0]"
		[Register ("newBuilder", "()Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "")]
		public unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder NewBuilder ()
		{
			const string __id = "newBuilder.()Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
			// Instance call that asks this configuration's Java object for a builder, so it needs
			// a live handle, unlike the static InvokeBuilder.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the returned local reference in the same way as InvokeBuilder, so both give a
			// Builder peer that can be chained.
			return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='getProtocolVersion' and count(parameter)=0]"
		public unsafe int ProtocolVersion {
			[Register ("getProtocolVersion", "()I", "")]
			get {
				// "()I" marks a Java int result, which maps directly to a C# int with no
				// conversion.
				const string __id = "getProtocolVersion.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='getRetentionTimeInMinutes' and count(parameter)=0]"
		public unsafe int RetentionTimeInMinutes {
			[Register ("getRetentionTimeInMinutes", "()I", "")]
			get {
				const string __id = "getRetentionTimeInMinutes.()I";
				// Returns the raw int from Java; the code does no range check or unit conversion
				// on the value.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='getSelfMonitoring' and count(parameter)=0]"
		public unsafe int SelfMonitoring {
			[Register ("getSelfMonitoring", "()I", "")]
			get {
				const string __id = "getSelfMonitoring.()I";
				// Same int getter pattern; the value comes through unchanged from Java.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/method[@name='getTrafficControlPercentage' and count(parameter)=0]"
		public unsafe int TrafficControlPercentage {
			[Register ("getTrafficControlPercentage", "()I", "")]
			get {
				const string __id = "getTrafficControlPercentage.()I";
				// The value is passed through as Java returns it; the code places no 0–100 bound
				// on it.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Static table for this Java class. Every member above reads from it, and the static
		/// initializer runs before any of them can use it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/prisatix/android/agent/conf/ReplayConfiguration", typeof (ReplayConfiguration));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']"
		[global::Android.Runtime.Register ("com/prisatix/android/agent/conf/ReplayConfiguration$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The Builder's class handle, taken from the Builder's own table and not from the
			/// outer class's one.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// As in the outer class, this gives the base class the Builder's own members, so
				// calls resolve against the nested Java class.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				// Compared with the runtime type by the base class, so calls from a managed
				// subclass of Builder are dispatched correctly.
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Returns typeof(Builder); a managed subclass instance has a different GetType()
				// and is treated as an override.
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Used when the runtime or a subclass needs to wrap an existing Java builder instead
			/// of creating a new one.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/constructor[@name='ReplayConfiguration.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means this wrapper is already bound to a Java object, so
				// returning early avoids creating a second Java object and leaving it with no
				// owner.
				if (Handle != IntPtr.Zero)
					return;

				// Creates the Java object for the runtime type. For a managed subclass, GetType()
				// picks that subclass's Java counterpart and not the base builder class.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance runs, because that step calls
				// the Java constructor on this wrapper's handle.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor "()V" on the object created above, which
				// completes the two-step creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/constructor[@name='ReplayConfiguration.Builder' and count(parameter)=1 and parameter[1][@type='com.prisatix.android.agent.conf.ReplayConfiguration']]"
			[Register (".ctor", "(Lcom/prisatix/android/agent/conf/ReplayConfiguration;)V", "")]
			public unsafe Builder (global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration? oldReplayConfiguration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the no-argument constructor: skip creation when a Java
				// object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A single stack slot holds the one constructor argument. The memory ends with
					// the method, which is long enough because the JNI calls below finish before
					// it returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null managed configuration is passed as a null Java reference
					// (IntPtr.Zero), so the Java constructor decides how to handle a missing
					// source.
					__args [0] = new JniArgumentValue ((oldReplayConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldReplayConfiguration).Handle);
					// The argument slot goes to both creation steps, so both use the same
					// signature and argument.
					var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/prisatix/android/agent/conf/ReplayConfiguration;)V", GetType (), __args);
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/prisatix/android/agent/conf/ReplayConfiguration;)V", this, __args);
				} finally {
					// Keeps the managed wrapper of the source configuration reachable until the
					// JNI calls have finished, so its handle cannot be released while Java still
					// reads it.
					global::System.GC.KeepAlive (oldReplayConfiguration);
				}
			}

			/// <summary>
			/// Delegate for the Java-to-managed build callback, created on first use and then
			/// reused.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			/// <summary>
			/// Named by the third argument of Build's Register attribute. The runtime calls it when
			/// it registers native methods for a managed subclass that overrides Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				// Created lazily, so the delegate is only built when a subclass override actually
				// needs registering.
				if (cb_build is null)
					cb_build = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Entry point when Java calls build on a builder whose class is a managed subclass. It
			/// finds the managed peer for the Java object and calls the virtual Build, so the
			/// override runs.
			/// </summary>
			static nint n_Build (nint jnienv, nint native__this)
			{
				// DoNotTransfer because the JNI caller owns native__this; the wrapper must not
				// release a reference it was only lent.
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				// Converts the managed result into a new JNI local reference, which is the form a
				// native method returns to Java.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/prisatix/android/agent/conf/ReplayConfiguration;", "GetBuildHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration? Build ()
			{
				// Key for build with signature returning the outer configuration class; it must
				// match the Register attribute above.
				const string __id = "build.()Lcom/prisatix/android/agent/conf/ReplayConfiguration;";
				// Virtual invoke. When this is a managed subclass, the threshold type makes the
				// call non-virtual, so an override calling base.Build() does not loop back into
				// itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the new configuration with TransferLocalRef, so ownership of the local
				// reference passes to the returned peer.
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback delegate for withCapture, created the same way as the build
			/// callback.
			/// </summary>
			static Delegate? cb_withCapture_Z;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			/// <summary>
			/// Referenced by name from WithCapture's Register attribute; the runtime uses it only
			/// to register a managed override.
			/// </summary>
			static Delegate GetWithCapture_ZHandler ()
			{
				if (cb_withCapture_Z is null)
					cb_withCapture_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithCapture_Z);
				return cb_withCapture_Z;
			}

			/// <summary>
			/// Java's boolean arrives already marshalled as bool through the delegate type, so it
			/// is passed straight to the virtual method.
			/// </summary>
			static nint n_WithCapture_Z (nint jnienv, nint native__this, bool capture)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithCapture (capture));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withCapture' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withCapture", "(Z)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithCapture_ZHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithCapture (bool capture)
			{
				// "(Z)" is one boolean parameter. The method returns a builder reference, which
				// allows chaining.
				const string __id = "withCapture.(Z)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				// One stack slot for the single boolean argument, used only for the duration of
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue wraps the bool as a JNI boolean argument.
				__args [0] = new JniArgumentValue (capture);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps whatever builder Java returns. The code does not assume it is this same
				// instance, so chain from the returned value.
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same cached delegate pattern, for withCrashesEnabled.
			/// </summary>
			static Delegate? cb_withCrashesEnabled_Z;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			static Delegate GetWithCrashesEnabled_ZHandler ()
			{
				if (cb_withCrashesEnabled_Z is null)
					cb_withCrashesEnabled_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithCrashesEnabled_Z);
				return cb_withCrashesEnabled_Z;
			}

			/// <summary>
			/// Java-side bridge that forwards to WithCrashesEnabled, so a managed override also
			/// sees calls made from Java.
			/// </summary>
			static nint n_WithCrashesEnabled_Z (nint jnienv, nint native__this, bool crashesEnabled)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithCrashesEnabled (crashesEnabled));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withCrashesEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withCrashesEnabled", "(Z)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithCrashesEnabled_ZHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithCrashesEnabled (bool crashesEnabled)
			{
				// The signature must exactly match the Java method, or the method lookup for this
				// id fails.
				const string __id = "withCrashesEnabled.(Z)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (crashesEnabled);
				// Calls non-virtually for a managed subclass, following the same threshold rule as
				// Build.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the withFullSessionConfigReceived callback.
			/// </summary>
			static Delegate? cb_withFullSessionConfigReceived_Z;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			static Delegate GetWithFullSessionConfigReceived_ZHandler ()
			{
				if (cb_withFullSessionConfigReceived_Z is null)
					cb_withFullSessionConfigReceived_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithFullSessionConfigReceived_Z);
				return cb_withFullSessionConfigReceived_Z;
			}

			/// <summary>
			/// Looks up the managed peer without owning it and returns the chained builder to Java
			/// as a fresh local reference.
			/// </summary>
			static nint n_WithFullSessionConfigReceived_Z (nint jnienv, nint native__this, bool fullSessionConfigReceived)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithFullSessionConfigReceived (fullSessionConfigReceived));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withFullSessionConfigReceived' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withFullSessionConfigReceived", "(Z)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithFullSessionConfigReceived_ZHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithFullSessionConfigReceived (bool fullSessionConfigReceived)
			{
				// Boolean setter counterpart of the FullSessionConfigReceived getter on the outer
				// class.
				const string __id = "withFullSessionConfigReceived.(Z)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fullSessionConfigReceived);
				// The argument slot lives on this method's stack and is read during this call
				// only.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback delegate for withProtocolVersion; the int variants use a marshal
			/// type whose name ends in I.
			/// </summary>
			static Delegate? cb_withProtocolVersion_I;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			static Delegate GetWithProtocolVersion_IHandler ()
			{
				if (cb_withProtocolVersion_I is null)
					cb_withProtocolVersion_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_WithProtocolVersion_I);
				return cb_withProtocolVersion_I;
			}

			/// <summary>
			/// The int arrives as a C# int and is passed on unchanged.
			/// </summary>
			static nint n_WithProtocolVersion_I (nint jnienv, nint native__this, int protocolVersion)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithProtocolVersion (protocolVersion));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withProtocolVersion' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withProtocolVersion", "(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithProtocolVersion_IHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithProtocolVersion (int protocolVersion)
			{
				// "(I)" is a single Java int parameter.
				const string __id = "withProtocolVersion.(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue wraps the int as a JNI int; no range check is done before the
				// call.
				__args [0] = new JniArgumentValue (protocolVersion);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback delegate for withRetentionTimeInMinutes.
			/// </summary>
			static Delegate? cb_withRetentionTimeInMinutes_I;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			static Delegate GetWithRetentionTimeInMinutes_IHandler ()
			{
				if (cb_withRetentionTimeInMinutes_I is null)
					cb_withRetentionTimeInMinutes_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_WithRetentionTimeInMinutes_I);
				return cb_withRetentionTimeInMinutes_I;
			}

			/// <summary>
			/// Bridge from Java to the virtual WithRetentionTimeInMinutes, so overrides run for
			/// calls made from Java.
			/// </summary>
			static nint n_WithRetentionTimeInMinutes_I (nint jnienv, nint native__this, int retentionTimeInMinutes)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithRetentionTimeInMinutes (retentionTimeInMinutes));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withRetentionTimeInMinutes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withRetentionTimeInMinutes", "(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithRetentionTimeInMinutes_IHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithRetentionTimeInMinutes (int retentionTimeInMinutes)
			{
				// The value is sent to Java as given, with no unit conversion or bounds check
				// here.
				const string __id = "withRetentionTimeInMinutes.(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (retentionTimeInMinutes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback delegate for withSelfMonitoring.
			/// </summary>
			static Delegate? cb_withSelfMonitoring_I;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			static Delegate GetWithSelfMonitoring_IHandler ()
			{
				if (cb_withSelfMonitoring_I is null)
					cb_withSelfMonitoring_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_WithSelfMonitoring_I);
				return cb_withSelfMonitoring_I;
			}

			/// <summary>
			/// Forwards the raw int to the managed override and converts the result into a local
			/// reference for Java.
			/// </summary>
			static nint n_WithSelfMonitoring_I (nint jnienv, nint native__this, int selfMonitoring)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithSelfMonitoring (selfMonitoring));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withSelfMonitoring' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withSelfMonitoring", "(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithSelfMonitoring_IHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithSelfMonitoring (int selfMonitoring)
			{
				// Int setter that pairs with the SelfMonitoring getter; the value passes through
				// unchanged.
				const string __id = "withSelfMonitoring.(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (selfMonitoring);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback delegate for withTrafficControlPercentage.
			/// </summary>
			static Delegate? cb_withTrafficControlPercentage_I;
#pragma warning disable CS0169, CS0649 // Has never been assigned / Field is never assigned
			static Delegate GetWithTrafficControlPercentage_IHandler ()
			{
				if (cb_withTrafficControlPercentage_I is null)
					cb_withTrafficControlPercentage_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_WithTrafficControlPercentage_I);
				return cb_withTrafficControlPercentage_I;
			}

			/// <summary>
			/// Like the other n_ bridges, it borrows native__this without owning it and returns a
			/// new local reference.
			/// </summary>
			static nint n_WithTrafficControlPercentage_I (nint jnienv, nint native__this, int trafficControlPercentage)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTrafficControlPercentage (trafficControlPercentage));
			}
#pragma warning restore CS0169, CS0649

			// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent.conf']/class[@name='ReplayConfiguration']/class[@name='Builder']/method[@name='withTrafficControlPercentage' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withTrafficControlPercentage", "(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;", "GetWithTrafficControlPercentage_IHandler")]
			public virtual unsafe global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder? WithTrafficControlPercentage (int trafficControlPercentage)
			{
				// The code places no 0–100 limit on the value, so any int, including negative
				// ones, is sent to Java.
				const string __id = "withTrafficControlPercentage.(I)Lcom/prisatix/android/agent/conf/ReplayConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (trafficControlPercentage);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned local reference passes to the new wrapper, as in every
				// other With method.
				return global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Table for the nested Java class; the "$" in the name is how JNI names a nested
			/// class, and the table is separate from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/prisatix/android/agent/conf/ReplayConfiguration$Builder", typeof (Builder));
		}
	}
}

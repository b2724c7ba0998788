/*
 * Wraps a Java segment class and its nested builder so .NET code can assemble a segment and read
 * its values back, with every call crossing JNI. A caller creates a Builder and chains With*
 * calls, each sending one field to the Java builder and returning the builder that Java hands
 * back. It then calls Build to get the finished RageTapSegment. No public constructor for the
 * segment is shown here, so its instances come from Build or from wrapping existing Java objects.
 * Its read-only properties query the Java object again on every access. Builder and segment each
 * keep their own static JNI member cache.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Prisatix.MAUI.Binding.Android;

namespace Com.Prisatix.Android.Agent.Events.Ragetap
{
	[Register("com/prisatix/android/agent/events/ragetap/RageTapSegment", DoNotGenerateAcw = true)]
	public class RageTapSegment : global::Prisatix.MAUI.Binding.Android.CustomSegment
    {
		/// <summary>
		/// The nested builder maps to the Java inner class RageTapSegment$Builder; the $ form is
		/// how JNI names nested classes, so it must stay exactly as written.
		/// </summary>
		[Register("com/prisatix/android/agent/events/ragetap/RageTapSegment$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// This cache is separate from the outer class's _members because method IDs belong to
			/// each Java class; Build and every With* call resolve their methods through this one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/events/ragetap/RageTapSegment$Builder", typeof(Builder));

			internal static IntPtr class_ref
			{
				// Raw JNI handle of the Java Builder class, read from the shared cache; being
				// internal, it is reachable only from this assembly's bindings.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType let the runtime tell whether an instance is exactly
			/// this Builder or a managed subclass, which decides between virtual and non-virtual
			/// JNI dispatch in the Invoke* calls below.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor when a Java builder reference has no managed peer
			/// yet, for example one returned by a With* call; transfer states whether the wrapper
			/// owns that reference.
			/// </summary>
			protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java builder; a caller then chains With* calls on the returned objects
			/// and ends with Build.
			/// </summary>
			[Register(".ctor", "()V", "")]
			public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// A handle already present means Java created this object and activated the
				// managed peer, so constructing again would produce a second Java builder.
				if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
					return;

				// Passing the runtime type lets a managed subclass be backed by its generated Java
				// class; SetHandle adopts the local reference before FinishCreateInstance
				// completes the Java construction.
				var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, null);
			}

			/// <summary>
			/// The runtime asks for this delegate when a managed subclass overrides Build. It is
			/// cached in the static field so later requests reuse it and it is not collected while
			/// Java can still call it.
			/// </summary>
			private static Delegate? cb_build;
			private static Delegate GetBuildHandler()
			{
				if (cb_build is null)
					cb_build = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-.NET path for an overriding subclass. The receiver is wrapped without owning
			/// its JNI reference and the override runs. The result goes back as a new local
			/// reference that Java takes over, and a null result becomes a Java null.
			/// </summary>
			static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.Build());
			}

			/// <java-name>
			/// build
			/// </java-name>
			[Register("build", "()Lcom/prisatix/android/agent/events/ragetap/RageTapSegment;", "GetBuildHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment? Build()
			{
				const string __id = "build.()Lcom/prisatix/android/agent/events/ragetap/RageTapSegment;";
				// A null argument pointer is how a Java method with no parameters is invoked.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				// TransferLocalRef makes the wrapper adopt and later release the returned local
				// reference; a null result from Java yields null here, which the nullable return
				// type allows.
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withActivityName_Ljava_lang_String_;
			private static Delegate GetWithActivityName_Ljava_lang_String_Handler()
			{
				if (cb_withActivityName_Ljava_lang_String_ is null)
					cb_withActivityName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_WithActivityName_Ljava_lang_String_);
				return cb_withActivityName_Ljava_lang_String_;
			}

			static IntPtr n_WithActivityName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_activityName)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java string is copied into a managed string without releasing the reference,
				// which JNI still owns for this callback.
				var activityName = JNIEnv.GetString(native_activityName, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(__this.WithActivityName(activityName));
			}

			/// <java-name>
			/// withActivityName
			/// </java-name>
			[Register("withActivityName", "(Ljava/lang/String;)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithActivityName_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithActivityName(string? activityName)
			{
				const string __id = "withActivityName.(Ljava/lang/String;)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				// NewString makes a local Java string reference. Local references created outside
				// a Java callback are not freed automatically, so this one is released explicitly
				// below.
				IntPtr native_activityName = JNIEnv.NewString(activityName);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_activityName);
					// The builder Java returns is wrapped and handed back. Callers should keep
					// chaining on the returned object, because nothing here assumes it is the same
					// instance as this one.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Runs even if the call throws, so the string reference is released once on
					// every path.
					JNIEnv.DeleteLocalRef(native_activityName);
				}
			}

			private static Delegate? cb_withFirstTapDown_J;
			private static Delegate GetWithFirstTapDown_JHandler()
			{
				if (cb_withFirstTapDown_J is null)
					cb_withFirstTapDown_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_WithFirstTapDown_J);
				return cb_withFirstTapDown_J;
			}

			static IntPtr n_WithFirstTapDown_J(IntPtr jnienv, IntPtr native__this, long firstTapDown)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.WithFirstTapDown(firstTapDown));
			}

			/// <java-name>
			/// withFirstTapDown
			/// </java-name>
			[Register("withFirstTapDown", "(J)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithFirstTapDown_JHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithFirstTapDown(long firstTapDown)
			{
				const string __id = "withFirstTapDown.(J)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				// A primitive long goes straight into the JNI slot and leaves no reference to
				// manage, which is why the primitive setters need no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(firstTapDown);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withForwardToGrail_Z;
			private static Delegate GetWithForwardToGrail_ZHandler()
			{
				if (cb_withForwardToGrail_Z is null)
					cb_withForwardToGrail_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_WithForwardToGrail_Z);
				return cb_withForwardToGrail_Z;
			}

			static IntPtr n_WithForwardToGrail_Z(IntPtr jnienv, IntPtr native__this, bool forwardToGrail)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.WithForwardToGrail(forwardToGrail));
			}

			/// <java-name>
			/// withForwardToGrail
			/// </java-name>
			[Register("withForwardToGrail", "(Z)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithForwardToGrail_ZHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithForwardToGrail(bool forwardToGrail)
			{
				const string __id = "withForwardToGrail.(Z)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// The bool overload of JniArgumentValue converts the value to a JNI boolean for
				// the Z parameter.
				__args[0] = new JniArgumentValue(forwardToGrail);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withLastTapUp_J;
			private static Delegate GetWithLastTapUp_JHandler()
			{
				if (cb_withLastTapUp_J is null)
					cb_withLastTapUp_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_WithLastTapUp_J);
				return cb_withLastTapUp_J;
			}

			static IntPtr n_WithLastTapUp_J(IntPtr jnienv, IntPtr native__this, long lastTapUp)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.WithLastTapUp(lastTapUp));
			}

			/// <java-name>
			/// withLastTapUp
			/// </java-name>
			[Register("withLastTapUp", "(J)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithLastTapUp_JHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithLastTapUp(long lastTapUp)
			{
				const string __id = "withLastTapUp.(J)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(lastTapUp);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withNumOfTaps_I;
			private static Delegate GetWithNumOfTaps_IHandler()
			{
				if (cb_withNumOfTaps_I is null)
					cb_withNumOfTaps_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_WithNumOfTaps_I);
				return cb_withNumOfTaps_I;
			}

			static IntPtr n_WithNumOfTaps_I(IntPtr jnienv, IntPtr native__this, int numOfTaps)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.WithNumOfTaps(numOfTaps));
			}

			/// <java-name>
			/// withNumOfTaps
			/// </java-name>
			[Register("withNumOfTaps", "(I)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithNumOfTaps_IHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithNumOfTaps(int numOfTaps)
			{
				const string __id = "withNumOfTaps.(I)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// The int is passed through unchanged. No range check happens on this side, so
				// zero, negative or very large values all reach the Java builder as given.
				__args[0] = new JniArgumentValue(numOfTaps);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withSequenceNumber_I;
			private static Delegate GetWithSequenceNumber_IHandler()
			{
				if (cb_withSequenceNumber_I is null)
					cb_withSequenceNumber_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_WithSequenceNumber_I);
				return cb_withSequenceNumber_I;
			}

			static IntPtr n_WithSequenceNumber_I(IntPtr jnienv, IntPtr native__this, int sequenceNumber)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.WithSequenceNumber(sequenceNumber));
			}

			/// <java-name>
			/// withSequenceNumber
			/// </java-name>
			[Register("withSequenceNumber", "(I)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithSequenceNumber_IHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithSequenceNumber(int sequenceNumber)
			{
				const string __id = "withSequenceNumber.(I)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(sequenceNumber);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withServerId_I;
			private static Delegate GetWithServerId_IHandler()
			{
				if (cb_withServerId_I is null)
					cb_withServerId_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_WithServerId_I);
				return cb_withServerId_I;
			}

			static IntPtr n_WithServerId_I(IntPtr jnienv, IntPtr native__this, int serverId)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle(__this.WithServerId(serverId));
			}

			/// <java-name>
			/// withServerId
			/// </java-name>
			[Register("withServerId", "(I)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithServerId_IHandler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithServerId(int serverId)
			{
				const string __id = "withServerId.(I)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(serverId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate? cb_withSession_Lcom_prisatix_android_agent_data_Session_;
			private static Delegate GetWithSession_Lcom_prisatix_android_agent_data_Session_Handler()
			{
				if (cb_withSession_Lcom_prisatix_android_agent_data_Session_ is null)
					cb_withSession_Lcom_prisatix_android_agent_data_Session_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_WithSession_Lcom_prisatix_android_agent_data_Session_);
				return cb_withSession_Lcom_prisatix_android_agent_data_Session_;
			}

			static IntPtr n_WithSession_Lcom_prisatix_android_agent_data_Session_(IntPtr jnienv, IntPtr native__this, IntPtr native_session)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Unlike the receiver lookups, this one has no ! mark, matching the nullable
				// parameter of WithSession, so a Java null session is passed on as null.
				var session = global::Java.Lang.Object.GetObject<global::Prisatix.MAUI.Binding.Android.Data.Session>(native_session, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(__this.WithSession(session));
			}

			/// <java-name>
			/// withSession
			/// </java-name>
			[Register("withSession", "(Lcom/prisatix/android/agent/data/Session;)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;", "GetWithSession_Lcom_prisatix_android_agent_data_Session_Handler")]
			public virtual unsafe global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder? WithSession(global::Prisatix.MAUI.Binding.Android.Data.Session? session)
			{
				const string __id = "withSession.(Lcom/prisatix/android/agent/data/Session;)Lcom/prisatix/android/agent/events/ragetap/RageTapSegment$Builder;";
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// A null session is sent as a zero handle, which Java receives as null.
					__args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((global::Java.Lang.Object)session).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Holds the session wrapper alive until the JNI call returns, so its handle
					// stays valid for the whole call.
					GC.KeepAlive(session);
				}
			}
		}

        /// <summary>
        /// Cache for the outer segment class, used by the property getters below. It is kept apart
        /// from the Builder's cache because each Java class has its own method IDs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/agent/events/ragetap/RageTapSegment", typeof(RageTapSegment));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// This protected constructor only wraps existing Java objects, so segments reach managed
        /// code through Builder.Build or from Java rather than being created directly.
        /// </summary>
        protected RageTapSegment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private static Delegate? cb_getActivityName;
        private static Delegate GetGetActivityNameHandler()
        {
            if (cb_getActivityName is null)
                cb_getActivityName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetActivityName);
            return cb_getActivityName;
        }

        /// <summary>
        /// Java's getActivityName enters here for an overriding subclass. The managed property
        /// value goes back as a new local Java string, or as a zero handle when it is null.
        /// </summary>
        static IntPtr n_GetActivityName(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.ActivityName);
        }
#pragma warning disable 0649, 0169
        /// <summary>
        /// The Register attribute sits on the getter because the Java method is getActivityName;
        /// the property has no setter.
        /// </summary>
        public virtual unsafe string? ActivityName {
            [Register ("getActivityName", "()Ljava/lang/String;", "GetGetActivityNameHandler")]
            get {
                const string __id = "getActivityName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the returned Java string and releases its local reference; a Java null
                // becomes a null string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 0649, 0169

        private static Delegate? cb_getFirstTapDown;
        private static Delegate GetGetFirstTapDownHandler()
        {
            if (cb_getFirstTapDown is null)
                cb_getFirstTapDown = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetFirstTapDown);
            return cb_getFirstTapDown;
        }

        /// <summary>
        /// The override's long goes back to Java as a JNI long with no conversion or check.
        /// </summary>
        static long n_GetFirstTapDown(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.FirstTapDown;
        }
#pragma warning disable 0649, 0169
        public virtual unsafe long FirstTapDown {
            [Register ("getFirstTapDown", "()J", "GetGetFirstTapDownHandler")]
            get {
                const string __id = "getFirstTapDown.()J";
                // Each read makes a fresh JNI call with nothing cached, so reading a property
                // repeatedly crosses into Java every time.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
        }
#pragma warning restore 0649, 0169

        private static Delegate? cb_getForwardToGrail;
        private static Delegate GetGetForwardToGrailHandler()
        {
            if (cb_getForwardToGrail is null)
                cb_getForwardToGrail = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_GetForwardToGrail);
            return cb_getForwardToGrail;
        }

        /// <summary>
        /// Primitive results such as this bool go back to Java directly, with no reference
        /// handling.
        /// </summary>
        static bool n_GetForwardToGrail(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ForwardToGrail;
        }
#pragma warning disable 0649, 0169
        public virtual unsafe bool ForwardToGrail {
            [Register ("getForwardToGrail", "()Z", "GetGetForwardToGrailHandler")]
            get {
                const string __id = "getForwardToGrail.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }
#pragma warning restore 0649, 0169

        private static Delegate? cb_getLastTapUp;
        private static Delegate GetGetLastTapUpHandler()
        {
            if (cb_getLastTapUp is null)
                cb_getLastTapUp = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetLastTapUp);
            return cb_getLastTapUp;
        }

        static long n_GetLastTapUp(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.LastTapUp;
        }
#pragma warning disable 0649, 0169
        public virtual unsafe long LastTapUp {
            [Register ("getLastTapUp", "()J", "GetGetLastTapUpHandler")]
            get {
                const string __id = "getLastTapUp.()J";
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
        }
#pragma warning restore 0649, 0169

        private static Delegate? cb_getNumOfTaps;
        private static Delegate GetGetNumOfTapsHandler()
        {
            if (cb_getNumOfTaps is null)
                cb_getNumOfTaps = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNumOfTaps);
            return cb_getNumOfTaps;
        }

        static int n_GetNumOfTaps(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Prisatix.Android.Agent.Events.Ragetap.RageTapSegment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.NumOfTaps;
        }
#pragma warning disable 0649, 0169
        /// <summary>
        /// Same pattern as the other getters: the Java int is returned as is, with no check or
        /// caching on this side.
        /// </summary>
        public virtual unsafe int NumOfTaps {
            [Register ("getNumOfTaps", "()I", "GetGetNumOfTapsHandler")]
            get {
                const string __id = "getNumOfTaps.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }
#pragma warning restore 0649, 0169
	}
}

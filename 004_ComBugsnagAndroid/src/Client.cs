/*
 * Exposes a Java client object to managed code. Each public member packs its arguments into JNI
 * values, calls the Java method whose descriptor sits in its `__id`, and converts any result back
 * into a managed type, all through the one shared `_members` table. For the other direction, each
 * virtual member also has a cached delegate field, a handler getter named in its Register
 * attribute and a static `n_` callback. The callback finds the managed peer behind the Java `this`
 * and calls the virtual member, so a managed override answers calls that start in Java. Java
 * strings and maps built for a call are local references deleted in `finally`. Managed wrappers
 * whose raw handles are passed are held with `GC.KeepAlive` until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{
    [global::Android.Runtime.Register ("com/bugsnag/android/Client", DoNotGenerateAcw=true)]
    public class Client : global::Java.Lang.Object
    {
        /// <summary>
        /// Gives the JNI class reference held by `_members`, the same handle `ThresholdClass`
        /// returns. It is `static new` so it hides the base class member of the same name with this
        /// class's own value.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base `Java.Lang.Object` this class's shared member table, so calls made
        /// through the base machinery resolve methods against this Java class and not a parent one.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2087:'type' argument does not satisfy 'DynamicallyAccessedMemberTypes.All' in call to target method. The generic parameter of the source method or type does not have matching annotations.", Justification = "Member not Trimmed. See TypeRegistrationTest.LinkerTest.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Always the single static instance, never one per object; method IDs cached in it are
            // shared by every `Client` and every subclass instance.
            get {
                return _members;
            }
        }

        /// <summary>
        /// The base class compares this handle and `ThresholdType` with the object's actual runtime
        /// type to tell a plain `Client` from a managed subclass when dispatching a call.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2087:'type' argument does not satisfy 'DynamicallyAccessedMemberTypes.All' in call to target method. The generic parameter of the source method or type does not have matching annotations.", Justification = "Member not Trimmed. See TypeRegistrationTest.LinkerTest.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Read from `_members` on each access, so it always matches the class name passed when
            // `_members` was built.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2087:'type' argument does not satisfy 'DynamicallyAccessedMemberTypes.All' in call to target method. The generic parameter of the source method or type does not have matching annotations.", Justification = "Member not Trimmed. See TypeRegistrationTest.LinkerTest.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type? ThresholdType {
            // The managed type recorded in `_members`, which is `typeof(Client)`. It is the type
            // the runtime-type check is made against.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, for example one returned from a Java call. No
        /// Java constructor runs. `transfer` tells the base class whether to take over, copy or
        /// leave the given reference, so passing the wrong value can free a reference another owner
        /// still uses, or leak one.
        /// </summary>
        protected Client (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The one table every member of this class routes through. The JNI class name ties it to
        /// the Java class, and the `__id` strings used below are looked up in it and their method
        /// IDs cached. Changing the class name string breaks every member at once.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/bugsnag/android/Client", typeof (Client));
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/constructor[@name='Client' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:'type' argument does not satisfy 'DynamicallyAccessedMemberTypes.All' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Type is native method return type")]
        public unsafe Client (global::Android.Content.Context androidContext) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // JNI descriptor for a constructor with one `android.content.Context` argument,
            // returning void (`V`), as all constructors do. It is both the lookup key and the Java
            // signature, so it must match the Java constructor exactly.
            const string __id = "(Landroid/content/Context;)V";
            // A nonzero handle means a Java object is already attached to this peer, as when the
            // runtime builds the managed side of an object Java created. Creating a second Java
            // object here would orphan the first, so the constructor stops.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                 // The argument block lives on the stack only for this call. Its length, one, must
                 // equal the parameter count in `__id`.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null `Context` becomes a JNI null reference, and the Java constructor gets to
                // reject it or not. The cast to `Java.Lang.Object` is only to reach `Handle`.
                __args [0] = new JniArgumentValue ((androidContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) androidContext).Handle);
                // Passes the runtime type, not `typeof(Client)`, so that when a managed subclass
                // is being built the Java object is allocated for the subclass's Java class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // Binds the new Java object to this peer and takes over the returned local
                // reference. This has to precede `FinishCreateInstance`, so that any call back
                // into managed code from the Java constructor can already find this peer.
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor chosen by `__id` on the object allocated above, with
                // the same argument block.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Only the raw handle of `androidContext` went into `__args`. Keeping the wrapper
                // alive until here stops the collector from finalizing it and releasing that Java
                // reference while the constructor still reads it.
                global::System.GC.KeepAlive (androidContext);
            }
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/constructor[@name='Client' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.bugsnag.android.Configuration']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/bugsnag/android/Configuration;)V", "")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:'type' argument does not satisfy 'DynamicallyAccessedMemberTypes.All' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Type is native method return type")]
        public unsafe Client (global::Android.Content.Context androidContext, global::Com.Bugsnag.Android.Configuration configuration) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Two object arguments, a `Context` then a `Configuration`. The order in the
            // descriptor must match the order of `__args` below.
            const string __id = "(Landroid/content/Context;Lcom/bugsnag/android/Configuration;)V";
            // Same early exit as the one-argument constructor: an attached Java object means
            // nothing more is created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                 // Two slots, one per parameter in `__id`.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((androidContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) androidContext).Handle);
                // A null `configuration` is passed to Java as a null reference. Whether that is
                // accepted is up to the Java constructor.
                __args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Both wrappers are held, because only their raw handles travel in `__args`.
                global::System.GC.KeepAlive (androidContext);
                global::System.GC.KeepAlive (configuration);
            }
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/constructor[@name='Client' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:'type' argument does not satisfy 'DynamicallyAccessedMemberTypes.All' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Type is native method return type")]
        public unsafe Client (global::Android.Content.Context androidContext, string? apiKey) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The second parameter is a Java `String`. It needs its own Java object, unlike the
            // two constructors above, which pass existing peers.
            const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Builds a Java string from `apiKey` as a local reference. It is made before `try`, so
            // the `finally` only deletes a reference that was actually created.
            IntPtr native_apiKey = global::Android.Runtime.JNIEnv.NewString (apiKey);

            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((androidContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) androidContext).Handle);
                // The string's local reference goes straight into the block. No managed wrapper is
                // involved, so there is nothing to keep alive for it.
                __args [1] = new JniArgumentValue (native_apiKey);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // The local reference is deleted whether the constructor succeeds or throws. The
                // Java side keeps its own reference if it stores the key.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiKey);
                // The `Context` wrapper is still held, because only its handle was passed.
                global::System.GC.KeepAlive (androidContext);
            }
        }

        /// <summary>
        /// Cache for the delegate behind `n_GetBreadcrumbs`. It stays null until the runtime first
        /// asks for the handler.
        /// </summary>
        static Delegate? cb_getBreadcrumbs;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the `Breadcrumbs` getter. The runtime calls it by
        /// that name when it binds Java's `getBreadcrumbs` to managed code, which is why nothing in
        /// this class calls it directly.
        /// </summary>
        static Delegate GetGetBreadcrumbsHandler ()
        {
            // The cast picks the delegate type whose shape fits `n_GetBreadcrumbs`: two `IntPtr`
            // parameters and an `IntPtr` result. After this the field is reused, so the wrapper is
            // built once per process.
            if (cb_getBreadcrumbs == null)
                cb_getBreadcrumbs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBreadcrumbs);
            return cb_getBreadcrumbs;
        }

        /// <summary>
        /// Entry point when Java calls `getBreadcrumbs` on an object backed by a managed peer. The
        /// JNI `this` is looked up with DoNotTransfer because the reference belongs to the JNI
        /// caller. The virtual property is then read, so an override supplies the list.
        /// </summary>
        static IntPtr n_GetBreadcrumbs (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed list into a Java list and returns a new local reference, which
            // becomes Java's return value.
            return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Breadcrumb>.ToLocalJniHandle (__this.Breadcrumbs);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reading this property calls Java each time; nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Bugsnag.Android.Breadcrumb?> Breadcrumbs {
            [global::Android.Runtime.Register ("getBreadcrumbs", "()Ljava/util/List;", "GetGetBreadcrumbsHandler")]
            get {
                const string __id = "getBreadcrumbs.()Ljava/util/List;";
                try {
                    // `null` for the argument pointer because `getBreadcrumbs` takes no
                    // parameters, as `()` in `__id` shows.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned Java list and takes over its local reference. The `!`
                    // only silences the nullable warning; a null from Java is not turned into an
                    // empty list here.
                    return global::Android.Runtime.JavaList<global::Com.Bugsnag.Android.Breadcrumb>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the `getContext` callback delegate, filled on first request.
        /// </summary>
        static Delegate? cb_getContext;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named by the getter half of `Context`.
        /// </summary>
        static Delegate GetGetContextHandler ()
        {
            if (cb_getContext == null)
                cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
            // The same delegate instance is returned on every later call.
            return cb_getContext;
        }

        /// <summary>
        /// Serves Java's `getContext` from the managed `Context` getter. The string is turned into
        /// a fresh Java string, returned to Java as a local reference.
        /// </summary>
        static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Context);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cache for the `setContext` callback delegate. It is separate from the getter's because
        /// the two have different shapes: one extra `IntPtr` argument and no result.
        /// </summary>
        static Delegate? cb_setContext_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the setter half of `Context`.
        /// </summary>
        static Delegate GetSetContext_Ljava_lang_String_Handler ()
        {
            // The `_PPL_V` delegate type matches the three `IntPtr` parameters and void result of
            // `n_SetContext_Ljava_lang_String_`.
            if (cb_setContext_Ljava_lang_String_ == null)
                cb_setContext_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContext_Ljava_lang_String_);
            return cb_setContext_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's `setContext` lands here. `native_context` is the Java string argument, still
        /// owned by the JNI caller.
        /// </summary>
        static void n_SetContext_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string into a managed string without deleting the caller's
            // reference, which JNI will release itself.
            string? context = global::Android.Runtime.JNIEnv.GetString (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Goes through the virtual setter, so an override in a managed subclass sees the value
            // Java passed.
            __this.Context = context!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Each get and each set is a separate JNI call; there is no backing field here.
        /// </summary>
        public virtual unsafe string? Context {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='getContext' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getContext", "()Ljava/lang/String;", "GetGetContextHandler")]
            get {
                // Descriptor: no parameters, returns `java.lang.String`.
                const string __id = "getContext.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Copies the characters of the returned string, and TransferLocalRef lets
                    // `GetString` delete the local reference once done.
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("setContext", "(Ljava/lang/String;)V", "GetSetContext_Ljava_lang_String_Handler")]
            set {
                // Descriptor: one `String` parameter, void result.
                const string __id = "setContext.(Ljava/lang/String;)V";
                // `value` becomes a Java string before `try`, mirroring the constructor: the
                // `finally` must only delete a reference that exists.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // Calls `setContext` with the new string.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the temporary Java string after the call, including when Java throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cache for the `getLastRunInfo` callback delegate.
        /// </summary>
        static Delegate? cb_getLastRunInfo;
#pragma warning disable 0169
        /// <summary>
        /// Named by the `LastRunInfo` getter's Register attribute.
        /// </summary>
        static Delegate GetGetLastRunInfoHandler ()
        {
            if (cb_getLastRunInfo == null)
                cb_getLastRunInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastRunInfo);
            return cb_getLastRunInfo;
        }

        /// <summary>
        /// Serves Java's `getLastRunInfo` from the managed property. `ToLocalJniHandle` hands Java
        /// a new local reference to the peer's Java object.
        /// </summary>
        static IntPtr n_GetLastRunInfo (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LastRunInfo);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only: Java exposes a getter only, so there is no setter or setter callback.
        /// </summary>
        public virtual unsafe global::Com.Bugsnag.Android.LastRunInfo? LastRunInfo {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='getLastRunInfo' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getLastRunInfo", "()Lcom/bugsnag/android/LastRunInfo;", "GetGetLastRunInfoHandler")]
            get {
                const string __id = "getLastRunInfo.()Lcom/bugsnag/android/LastRunInfo;";
                try {
                    // No arguments. The result comes back as a raw local reference in `__rm`.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Returns the existing managed peer for that Java object if there is one,
                    // otherwise a new wrapper. TransferLocalRef lets that call dispose of the
                    // local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.LastRunInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the `getUser` callback delegate.
        /// </summary>
        static Delegate? cb_getUser;
#pragma warning disable 0169
        /// <summary>
        /// Named by the `User` getter's Register attribute.
        /// </summary>
        static Delegate GetGetUserHandler ()
        {
            if (cb_getUser == null)
                cb_getUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUser);
            return cb_getUser;
        }

        /// <summary>
        /// Serves Java's `getUser` from the managed, possibly overridden, `User` property.
        /// </summary>
        static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.User);
        }
#pragma warning restore 0169

        /// <summary>
        /// Only a getter is bound. Changing the user goes through `SetUser` further down.
        /// </summary>
        public virtual unsafe global::Com.Bugsnag.Android.User? User {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='getUser' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getUser", "()Lcom/bugsnag/android/User;", "GetGetUserHandler")]
            get {
                const string __id = "getUser.()Lcom/bugsnag/android/User;";
                try {
                    // Calls `getUser` with no arguments; the descriptor's return type is
                    // `com/bugsnag/android/User`.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the result the same way as `LastRunInfo`, taking over its local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.User>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the one-string `addFeatureFlag` callback. The overload with a variant has its
        /// own field, because the JNI name is the same and only the descriptor tells them apart.
        /// </summary>
        static Delegate? cb_addFeatureFlag_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the one-argument `AddFeatureFlag` overload.
        /// </summary>
        static Delegate GetAddFeatureFlag_Ljava_lang_String_Handler ()
        {
            if (cb_addFeatureFlag_Ljava_lang_String_ == null)
                cb_addFeatureFlag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeatureFlag_Ljava_lang_String_);
            return cb_addFeatureFlag_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's single-argument `addFeatureFlag` lands here and is passed to the matching managed
        /// overload.
        /// </summary>
        static void n_AddFeatureFlag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? name = global::Android.Runtime.JNIEnv.GetString (native_name, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The `!` only quiets the nullable analysis; a null Java string arrives here as a null
            // `name`.
            __this.AddFeatureFlag (name!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("addFeatureFlag", "(Ljava/lang/String;)V", "GetAddFeatureFlag_Ljava_lang_String_Handler")]
        public virtual unsafe void AddFeatureFlag (string? name)
        {
            // `addFeatureFlag` with descriptor `(Ljava/lang/String;)V`: one string, no result. The
            // two-argument overload differs only in descriptor.
            const string __id = "addFeatureFlag.(Ljava/lang/String;)V";
            // The name's Java string is made before `try` so it can be freed in `finally`.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The local reference is released after the Java call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Cache for the callback of the name-and-variant overload.
        /// </summary>
        static Delegate? cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the two-argument `AddFeatureFlag`.
        /// </summary>
        static Delegate GetAddFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddFeatureFlag_Ljava_lang_String_Ljava_lang_String_);
            return cb_addFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both Java strings are copied to managed strings without taking ownership, then passed on
        /// in the same order.
        /// </summary>
        static void n_AddFeatureFlag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_variant)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? name = global::Android.Runtime.JNIEnv.GetString (native_name, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? variant = global::Android.Runtime.JNIEnv.GetString (native_variant, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddFeatureFlag (name!, variant!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("addFeatureFlag", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void AddFeatureFlag (string? name, string? variant)
        {
            // Name then variant; the order of the two `Ljava/lang/String;` entries must match
            // `__args[0]` and `__args[1]`.
            const string __id = "addFeatureFlag.(Ljava/lang/String;Ljava/lang/String;)V";
            // Both Java strings are created before `try` so the `finally` can delete each one.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            IntPtr native_variant = global::Android.Runtime.JNIEnv.NewString (variant);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_name);
                __args [1] = new JniArgumentValue (native_variant);
                // Calls Java with two arguments. The stack block has exactly two slots, matching
                // the descriptor.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Both temporary strings are deleted after the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_variant);
            }
        }

        /// <summary>
        /// Cache for the `addFeatureFlags` callback delegate.
        /// </summary>
        static Delegate? cb_addFeatureFlags_Ljava_lang_Iterable_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `AddFeatureFlags`.
        /// </summary>
        static Delegate GetAddFeatureFlags_Ljava_lang_Iterable_Handler ()
        {
            if (cb_addFeatureFlags_Ljava_lang_Iterable_ == null)
                cb_addFeatureFlags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeatureFlags_Ljava_lang_Iterable_);
            return cb_addFeatureFlags_Ljava_lang_Iterable_;
        }

        /// <summary>
        /// Java passes an `Iterable`. It is wrapped as `IIterable` without taking ownership of the
        /// caller's reference.
        /// </summary>
        static void n_AddFeatureFlags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_featureFlags)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // `GetObject` returns the existing peer or a new wrapper that implements `IIterable`.
            var featureFlags = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable>(native_featureFlags, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddFeatureFlags (featureFlags!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addFeatureFlags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
        [global::Android.Runtime.Register ("addFeatureFlags", "(Ljava/lang/Iterable;)V", "GetAddFeatureFlags_Ljava_lang_Iterable_Handler")]
        public virtual unsafe void AddFeatureFlags (global::Java.Lang.IIterable? featureFlags)
        {
            // Descriptor: one `java.lang.Iterable`, void.
            const string __id = "addFeatureFlags.(Ljava/lang/Iterable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The cast to `Java.Lang.Object` means the argument must be a Java-backed object;
                // a managed type that implements `IIterable` without deriving from
                // `Java.Lang.Object` makes this cast throw. A null argument is sent as a JNI null.
                __args [0] = new JniArgumentValue ((featureFlags == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureFlags).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the iterable wrapper while Java reads it through the raw handle.
                global::System.GC.KeepAlive (featureFlags);
            }
        }

        /// <summary>
        /// Cache for the three-argument `addMetadata` callback: section, key and a single object
        /// value.
        /// </summary>
        static Delegate? cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the three-argument `AddMetadata` overload.
        /// </summary>
        static Delegate GetAddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler ()
        {
            if (cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == null)
                cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_);
            return cb_addMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
        }

        /// <summary>
        /// Java's `addMetadata(String, String, Object)` lands here. Two strings are copied and the
        /// value is wrapped as a plain `Java.Lang.Object`.
        /// </summary>
        static void n_AddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? section = global::Android.Runtime.JNIEnv.GetString (native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? key = global::Android.Runtime.JNIEnv.GetString (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The value is kept as a generic Java object; no conversion to a managed number or
            // string takes place.
            var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddMetadata (section!, key!, value!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addMetadata' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
        [global::Android.Runtime.Register ("addMetadata", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "GetAddMetadata_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler")]
        public virtual unsafe void AddMetadata (string? section, string? key, global::Java.Lang.Object? value)
        {
            // Section, key, value in that order; the descriptor fixes that order for `__args`.
            const string __id = "addMetadata.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V";
            // Two Java strings are built up front, and each is deleted in `finally`.
            IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_section);
                __args [1] = new JniArgumentValue (native_key);
                // The value needs no conversion because it is already a Java object; only its
                // handle is sent, or null.
                __args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The two strings are freed and the value wrapper is kept alive until after the
                // call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
                global::System.GC.KeepAlive (value);
            }
        }

        /// <summary>
        /// Cache for the map overload of `addMetadata`. It shares the JNI name with the
        /// three-argument overload but has its own descriptor.
        /// </summary>
        static Delegate? cb_addMetadata_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the `AddMetadata(string, IDictionary)` overload.
        /// </summary>
        static Delegate GetAddMetadata_Ljava_lang_String_Ljava_util_Map_Handler ()
        {
            if (cb_addMetadata_Ljava_lang_String_Ljava_util_Map_ == null)
                cb_addMetadata_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddMetadata_Ljava_lang_String_Ljava_util_Map_);
            return cb_addMetadata_Ljava_lang_String_Ljava_util_Map_;
        }

        /// <summary>
        /// Java passes a section string and a `java.util.Map`.
        /// </summary>
        static void n_AddMetadata_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? section = global::Android.Runtime.JNIEnv.GetString (native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java map as a managed dictionary without taking ownership of the caller's
            // reference.
            global::System.Collections.Generic.IDictionary<string, object>? value = global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddMetadata (section!, value!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
        [global::Android.Runtime.Register ("addMetadata", "(Ljava/lang/String;Ljava/util/Map;)V", "GetAddMetadata_Ljava_lang_String_Ljava_util_Map_Handler")]
        public virtual unsafe void AddMetadata (string? section, global::System.Collections.Generic.IDictionary<string, object?>? value)
        {
            // Descriptor: a `String` and a `java.util.Map`, no result.
            const string __id = "addMetadata.(Ljava/lang/String;Ljava/util/Map;)V";
            IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
            // Turns the managed dictionary into a Java map and gets a local reference to it. That
            // reference is deleted in `finally` like the strings.
            IntPtr native_value = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_section);
                __args [1] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
                // Deleting the local map reference does not affect any reference Java kept during
                // the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                // `value` is kept alive because its conversion may share a Java object with the
                // reference just passed.
                global::System.GC.KeepAlive (value);
            }
        }

        /// <summary>
        /// Cache for the `addOnBreadcrumb` callback delegate.
        /// </summary>
        static Delegate? cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `AddOnBreadcrumb`.
        /// </summary>
        static Delegate GetAddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler ()
        {
            if (cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ == null)
                cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_);
            return cb_addOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
        }

        /// <summary>
        /// Wraps Java's callback object as `IOnBreadcrumbCallback` and forwards it, so a managed
        /// override decides how it is registered.
        /// </summary>
        static void n_AddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onBreadcrumb)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onBreadcrumb = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnBreadcrumbCallback>(native_onBreadcrumb, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddOnBreadcrumb (onBreadcrumb!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addOnBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnBreadcrumbCallback']]"
        [global::Android.Runtime.Register ("addOnBreadcrumb", "(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", "GetAddOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler")]
        public virtual unsafe void AddOnBreadcrumb (global::Com.Bugsnag.Android.IOnBreadcrumbCallback? onBreadcrumb)
        {
            // Descriptor: one `OnBreadcrumbCallback`, void.
            const string __id = "addOnBreadcrumb.(Lcom/bugsnag/android/OnBreadcrumbCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same rule as `AddFeatureFlags`: the callback has to be a `Java.Lang.Object` for
                // the cast to work; null is sent as a JNI null.
                __args [0] = new JniArgumentValue ((onBreadcrumb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onBreadcrumb).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the callback wrapper alive for the duration of the call; after that, only
                // the references Java holds keep its Java side alive.
                global::System.GC.KeepAlive (onBreadcrumb);
            }
        }

        /// <summary>
        /// Cache for the `addOnError` callback delegate.
        /// </summary>
        static Delegate? cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `AddOnError`.
        /// </summary>
        static Delegate GetAddOnError_Lcom_bugsnag_android_OnErrorCallback_Handler ()
        {
            if (cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_ == null)
                cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnError_Lcom_bugsnag_android_OnErrorCallback_);
            return cb_addOnError_Lcom_bugsnag_android_OnErrorCallback_;
        }

        /// <summary>
        /// Forwards Java's error callback to the managed `AddOnError`.
        /// </summary>
        static void n_AddOnError_Lcom_bugsnag_android_OnErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onError)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onError = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnErrorCallback>(native_onError, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddOnError (onError!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addOnError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnErrorCallback']]"
        [global::Android.Runtime.Register ("addOnError", "(Lcom/bugsnag/android/OnErrorCallback;)V", "GetAddOnError_Lcom_bugsnag_android_OnErrorCallback_Handler")]
        public virtual unsafe void AddOnError (global::Com.Bugsnag.Android.IOnErrorCallback? onError)
        {
            // Descriptor: one `OnErrorCallback`, void.
            const string __id = "addOnError.(Lcom/bugsnag/android/OnErrorCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The callback handle is passed as is, or null.
                __args [0] = new JniArgumentValue ((onError == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the managed callback during the call.
                global::System.GC.KeepAlive (onError);
            }
        }

        /// <summary>
        /// Cache for the `addOnSession` callback delegate.
        /// </summary>
        static Delegate? cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `AddOnSession`.
        /// </summary>
        static Delegate GetAddOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler ()
        {
            if (cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_ == null)
                cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnSession_Lcom_bugsnag_android_OnSessionCallback_);
            return cb_addOnSession_Lcom_bugsnag_android_OnSessionCallback_;
        }

        /// <summary>
        /// Forwards Java's session callback to the managed `AddOnSession`.
        /// </summary>
        static void n_AddOnSession_Lcom_bugsnag_android_OnSessionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSession)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onSession = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnSessionCallback>(native_onSession, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.AddOnSession (onSession!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='addOnSession' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSessionCallback']]"
        [global::Android.Runtime.Register ("addOnSession", "(Lcom/bugsnag/android/OnSessionCallback;)V", "GetAddOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler")]
        public virtual unsafe void AddOnSession (global::Com.Bugsnag.Android.IOnSessionCallback? onSession)
        {
            // Descriptor: one `OnSessionCallback`, void.
            const string __id = "addOnSession.(Lcom/bugsnag/android/OnSessionCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Needs a `Java.Lang.Object` underneath, as with the other callback registrations.
                __args [0] = new JniArgumentValue ((onSession == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onSession).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The wrapper is held while Java reads the handle.
                global::System.GC.KeepAlive (onSession);
            }
        }

        /// <summary>
        /// Cache for the `clearFeatureFlag` callback delegate.
        /// </summary>
        static Delegate? cb_clearFeatureFlag_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `ClearFeatureFlag`.
        /// </summary>
        static Delegate GetClearFeatureFlag_Ljava_lang_String_Handler ()
        {
            if (cb_clearFeatureFlag_Ljava_lang_String_ == null)
                cb_clearFeatureFlag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearFeatureFlag_Ljava_lang_String_);
            return cb_clearFeatureFlag_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the flag name and forwards it to the managed `ClearFeatureFlag`.
        /// </summary>
        static void n_ClearFeatureFlag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? name = global::Android.Runtime.JNIEnv.GetString (native_name, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ClearFeatureFlag (name!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='clearFeatureFlag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("clearFeatureFlag", "(Ljava/lang/String;)V", "GetClearFeatureFlag_Ljava_lang_String_Handler")]
        public virtual unsafe void ClearFeatureFlag (string? name)
        {
            // Descriptor: one `String`, void.
            const string __id = "clearFeatureFlag.(Ljava/lang/String;)V";
            // Temporary Java string for the name, deleted in `finally`.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Released after `clearFeatureFlag` returns or throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Cache for the no-argument `clearFeatureFlags` callback.
        /// </summary>
        static Delegate? cb_clearFeatureFlags;
#pragma warning disable 0169
        /// <summary>
        /// Named by `ClearFeatureFlags`.
        /// </summary>
        static Delegate GetClearFeatureFlagsHandler ()
        {
            // `_PP_V` fits a callback with only the JNI environment and `this` pointers and no
            // result.
            if (cb_clearFeatureFlags == null)
                cb_clearFeatureFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearFeatureFlags);
            return cb_clearFeatureFlags;
        }

        /// <summary>
        /// No arguments to convert: only the peer is looked up.
        /// </summary>
        static void n_ClearFeatureFlags (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ClearFeatureFlags ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='clearFeatureFlags' and count(parameter)=0]"
        [global::Android.Runtime.Register ("clearFeatureFlags", "()V", "GetClearFeatureFlagsHandler")]
        public virtual unsafe void ClearFeatureFlags ()
        {
            // Descriptor `()V`: no parameters, no result.
            const string __id = "clearFeatureFlags.()V";
            try {
                // A null argument pointer, since nothing is passed; the empty `finally` has
                // nothing to release.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the section-only `clearMetadata` callback.
        /// </summary>
        static Delegate? cb_clearMetadata_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the one-argument `ClearMetadata`.
        /// </summary>
        static Delegate GetClearMetadata_Ljava_lang_String_Handler ()
        {
            if (cb_clearMetadata_Ljava_lang_String_ == null)
                cb_clearMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearMetadata_Ljava_lang_String_);
            return cb_clearMetadata_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the section name and forwards it.
        /// </summary>
        static void n_ClearMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? section = global::Android.Runtime.JNIEnv.GetString (native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ClearMetadata (section!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='clearMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("clearMetadata", "(Ljava/lang/String;)V", "GetClearMetadata_Ljava_lang_String_Handler")]
        public virtual unsafe void ClearMetadata (string? section)
        {
            // Descriptor: one `String`, void. The two-argument overload adds a key.
            const string __id = "clearMetadata.(Ljava/lang/String;)V";
            // Built before `try` so it is always freed.
            IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_section);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The section string is deleted after the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
            }
        }

        /// <summary>
        /// Cache for the section-and-key `clearMetadata` callback.
        /// </summary>
        static Delegate? cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the two-argument `ClearMetadata`.
        /// </summary>
        static Delegate GetClearMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ClearMetadata_Ljava_lang_String_Ljava_lang_String_);
            return cb_clearMetadata_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies both strings in order, section then key, and forwards them.
        /// </summary>
        static void n_ClearMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? section = global::Android.Runtime.JNIEnv.GetString (native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? key = global::Android.Runtime.JNIEnv.GetString (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ClearMetadata (section!, key!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='clearMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("clearMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "GetClearMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void ClearMetadata (string? section, string? key)
        {
            // Section then key, matching `__args[0]` and `__args[1]`.
            const string __id = "clearMetadata.(Ljava/lang/String;Ljava/lang/String;)V";
            // Both strings are made up front and both are freed in `finally`.
            IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_section);
                __args [1] = new JniArgumentValue (native_key);
                // Calls the two-argument `clearMetadata`.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Both local references are deleted after the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
            }
        }

        /// <summary>
        /// Cache for the section-only `getMetadata` callback, whose result is a map.
        /// </summary>
        static Delegate? cb_getMetadata_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `GetMetadata(string)`.
        /// </summary>
        static Delegate GetGetMetadata_Ljava_lang_String_Handler ()
        {
            // `_PPL_L` fits one reference argument and a reference result, as
            // `n_GetMetadata_Ljava_lang_String_` has.
            if (cb_getMetadata_Ljava_lang_String_ == null)
                cb_getMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMetadata_Ljava_lang_String_);
            return cb_getMetadata_Ljava_lang_String_;
        }

        /// <summary>
        /// Java asks for one section's map. The managed overload supplies the dictionary, which
        /// then goes back to Java.
        /// </summary>
        static IntPtr n_GetMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? section = global::Android.Runtime.JNIEnv.GetString (native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Converts the returned dictionary to a Java map and hands Java a new local reference
            // to it.
            return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.GetMetadata (section!));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='getMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getMetadata", "(Ljava/lang/String;)Ljava/util/Map;", "GetGetMetadata_Ljava_lang_String_Handler")]
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? GetMetadata (string? section)
        {
            // Descriptor: one `String` in, `java.util.Map` out.
            const string __id = "getMetadata.(Ljava/lang/String;)Ljava/util/Map;";
            IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_section);
                // Invokes the object-returning form because the result is a reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the Java map as a dictionary and takes over its local reference. The `!`
                // does not change a null result.
                return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Only the section string is deleted here; the result's reference is already owned
                // by the wrapper.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
            }
        }

        /// <summary>
        /// Cache for the section-and-key `getMetadata` callback, whose result is a single object.
        /// </summary>
        static Delegate? cb_getMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `GetMetadata(string, string)`.
        /// </summary>
        static Delegate GetGetMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_getMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_getMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetMetadata_Ljava_lang_String_Ljava_lang_String_);
            return cb_getMetadata_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java asks for one value. The managed overload's answer is returned as a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section, IntPtr native_key)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? section = global::Android.Runtime.JNIEnv.GetString (native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? key = global::Android.Runtime.JNIEnv.GetString (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetMetadata (section!, key!));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='getMetadata' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getMetadata", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;", "GetGetMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Object? GetMetadata (string? section, string? key)
        {
            // Descriptor: two strings in, `java.lang.Object` out. It shares the JNI name with the
            // map overload but returns a different type.
            const string __id = "getMetadata.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;";
            IntPtr native_section = global::Android.Runtime.JNIEnv.NewString (section);
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_section);
                __args [1] = new JniArgumentValue (native_key);
                // Calls the object-returning method with section and key.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the value as a generic Java object, reusing an existing peer if there is
                // one, and takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both temporary strings are freed after the result is wrapped.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_section);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
            }
        }

        /// <summary>
        /// Cache for the message-only `leaveBreadcrumb` callback.
        /// </summary>
        static Delegate? cb_leaveBreadcrumb_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `LeaveBreadcrumb(string)`.
        /// </summary>
        static Delegate GetLeaveBreadcrumb_Ljava_lang_String_Handler ()
        {
            if (cb_leaveBreadcrumb_Ljava_lang_String_ == null)
                cb_leaveBreadcrumb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LeaveBreadcrumb_Ljava_lang_String_);
            return cb_leaveBreadcrumb_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies Java's message and forwards it to the managed overload.
        /// </summary>
        static void n_LeaveBreadcrumb_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? message = global::Android.Runtime.JNIEnv.GetString (native_message, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.LeaveBreadcrumb (message!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='leaveBreadcrumb' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("leaveBreadcrumb", "(Ljava/lang/String;)V", "GetLeaveBreadcrumb_Ljava_lang_String_Handler")]
        public virtual unsafe void LeaveBreadcrumb (string? message)
        {
            // Descriptor: one `String`, void.
            const string __id = "leaveBreadcrumb.(Ljava/lang/String;)V";
            // Temporary Java string for the message.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Freed whether or not `leaveBreadcrumb` throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            }
        }

        /// <summary>
        /// Cache for the three-argument `leaveBreadcrumb` callback: message, metadata map and
        /// breadcrumb type.
        /// </summary>
        static Delegate? cb_leaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the three-argument `LeaveBreadcrumb`.
        /// </summary>
        static Delegate GetLeaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_Handler ()
        {
            if (cb_leaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_ == null)
                cb_leaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LeaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_);
            return cb_leaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_;
        }

        /// <summary>
        /// Java passes a string, a map and a `BreadcrumbType` object. Each is converted without
        /// taking ownership, then forwarded in the same order.
        /// </summary>
        static void n_LeaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_metadata, IntPtr native_type)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? message = global::Android.Runtime.JNIEnv.GetString (native_message, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java map as a dictionary of string keys to Java objects.
            global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? metadata = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_metadata, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The type is wrapped as a `BreadcrumbType` peer, reusing an existing one when
            // available.
            var type = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.BreadcrumbType>(native_type, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.LeaveBreadcrumb (message!, metadata!, type!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='leaveBreadcrumb' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='com.bugsnag.android.BreadcrumbType']]"
        [global::Android.Runtime.Register ("leaveBreadcrumb", "(Ljava/lang/String;Ljava/util/Map;Lcom/bugsnag/android/BreadcrumbType;)V", "GetLeaveBreadcrumb_Ljava_lang_String_Ljava_util_Map_Lcom_bugsnag_android_BreadcrumbType_Handler")]
        public virtual unsafe void LeaveBreadcrumb (string? message, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> metadata, global::Com.Bugsnag.Android.BreadcrumbType? type)
        {
            // Descriptor order is `String`, `Map`, `BreadcrumbType`, matching the three slots
            // below.
            const string __id = "leaveBreadcrumb.(Ljava/lang/String;Ljava/util/Map;Lcom/bugsnag/android/BreadcrumbType;)V";
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            // The dictionary becomes a Java map local reference before `try`, together with the
            // message string. Both are deleted in `finally`.
            IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (metadata);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_message);
                __args [1] = new JniArgumentValue (native_metadata);
                // `type` is already a Java object, so only its handle or a null is sent.
                __args [2] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                // The map's local reference is deleted along with the message string.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_metadata);
                // `metadata` and `type` are held because their Java objects were reached through
                // raw handles during the call.
                global::System.GC.KeepAlive (metadata);
                global::System.GC.KeepAlive (type);
            }
        }

        /// <summary>
        /// Cache for the `markLaunchCompleted` callback delegate.
        /// </summary>
        static Delegate? cb_markLaunchCompleted;
#pragma warning disable 0169
        /// <summary>
        /// Named by `MarkLaunchCompleted`.
        /// </summary>
        static Delegate GetMarkLaunchCompletedHandler ()
        {
            if (cb_markLaunchCompleted == null)
                cb_markLaunchCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkLaunchCompleted);
            return cb_markLaunchCompleted;
        }

        /// <summary>
        /// No arguments: the peer is found and the virtual method is called.
        /// </summary>
        static void n_MarkLaunchCompleted (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.MarkLaunchCompleted ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='markLaunchCompleted' and count(parameter)=0]"
        [global::Android.Runtime.Register ("markLaunchCompleted", "()V", "GetMarkLaunchCompletedHandler")]
        public virtual unsafe void MarkLaunchCompleted ()
        {
            // Descriptor `()V`.
            const string __id = "markLaunchCompleted.()V";
            try {
                // Nothing to pass or release.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the one-argument `notify` callback. The overload with an error callback has
        /// its own field.
        /// </summary>
        static Delegate? cb_notify_Ljava_lang_Throwable_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `Notify(Throwable)`.
        /// </summary>
        static Delegate GetNotify_Ljava_lang_Throwable_Handler ()
        {
            if (cb_notify_Ljava_lang_Throwable_ == null)
                cb_notify_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Notify_Ljava_lang_Throwable_);
            return cb_notify_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Wraps Java's `Throwable` argument as a managed `Java.Lang.Throwable` peer and forwards
        /// it.
        /// </summary>
        static void n_Notify_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable>(native_exception, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Notify (exception!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='notify' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register ("notify", "(Ljava/lang/Throwable;)V", "GetNotify_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void Notify (global::Java.Lang.Throwable? exception)
        {
            // Descriptor: one `java.lang.Throwable`, void.
            const string __id = "notify.(Ljava/lang/Throwable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // No cast is needed because `Java.Lang.Throwable` already exposes `Handle`. A null
                // exception is sent as a JNI null.
                __args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : exception.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the throwable's wrapper alive while Java uses it.
                global::System.GC.KeepAlive (exception);
            }
        }

        /// <summary>
        /// Cache for the `notify` callback that also takes an error callback.
        /// </summary>
        static Delegate? cb_notify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `Notify(Throwable, IOnErrorCallback)`.
        /// </summary>
        static Delegate GetNotify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_Handler ()
        {
            if (cb_notify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_ == null)
                cb_notify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Notify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_);
            return cb_notify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_;
        }

        /// <summary>
        /// Both arguments are wrapped without taking ownership and forwarded in the same order.
        /// </summary>
        static void n_Notify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exc, IntPtr native_onError)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var exc = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable>(native_exc, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onError = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnErrorCallback>(native_onError, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Notify (exc!, onError!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='notify' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='com.bugsnag.android.OnErrorCallback']]"
        [global::Android.Runtime.Register ("notify", "(Ljava/lang/Throwable;Lcom/bugsnag/android/OnErrorCallback;)V", "GetNotify_Ljava_lang_Throwable_Lcom_bugsnag_android_OnErrorCallback_Handler")]
        public virtual unsafe void Notify (global::Java.Lang.Throwable? exc, global::Com.Bugsnag.Android.IOnErrorCallback? onError)
        {
            // Descriptor: `Throwable` then `OnErrorCallback`, void.
            const string __id = "notify.(Ljava/lang/Throwable;Lcom/bugsnag/android/OnErrorCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((exc == null) ? IntPtr.Zero : exc.Handle);
                // The callback is cast to `Java.Lang.Object` to reach its handle, so it has to be
                // Java-backed.
                __args [1] = new JniArgumentValue ((onError == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Both wrappers are held until Java returns.
                global::System.GC.KeepAlive (exc);
                global::System.GC.KeepAlive (onError);
            }
        }

        /// <summary>
        /// Cache for the `pauseSession` callback delegate.
        /// </summary>
        static Delegate? cb_pauseSession;
#pragma warning disable 0169
        /// <summary>
        /// Named by `PauseSession`.
        /// </summary>
        static Delegate GetPauseSessionHandler ()
        {
            if (cb_pauseSession == null)
                cb_pauseSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PauseSession);
            return cb_pauseSession;
        }

        /// <summary>
        /// Looks up the peer and calls the virtual `PauseSession`.
        /// </summary>
        static void n_PauseSession (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.PauseSession ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='pauseSession' and count(parameter)=0]"
        [global::Android.Runtime.Register ("pauseSession", "()V", "GetPauseSessionHandler")]
        public virtual unsafe void PauseSession ()
        {
            // Descriptor `()V`.
            const string __id = "pauseSession.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the `removeOnBreadcrumb` callback delegate.
        /// </summary>
        static Delegate? cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `RemoveOnBreadcrumb`.
        /// </summary>
        static Delegate GetRemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler ()
        {
            if (cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ == null)
                cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_);
            return cb_removeOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_;
        }

        /// <summary>
        /// Forwards Java's callback object to the managed removal method.
        /// </summary>
        static void n_RemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onBreadcrumb)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onBreadcrumb = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnBreadcrumbCallback>(native_onBreadcrumb, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveOnBreadcrumb (onBreadcrumb!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='removeOnBreadcrumb' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnBreadcrumbCallback']]"
        [global::Android.Runtime.Register ("removeOnBreadcrumb", "(Lcom/bugsnag/android/OnBreadcrumbCallback;)V", "GetRemoveOnBreadcrumb_Lcom_bugsnag_android_OnBreadcrumbCallback_Handler")]
        public virtual unsafe void RemoveOnBreadcrumb (global::Com.Bugsnag.Android.IOnBreadcrumbCallback? onBreadcrumb)
        {
            // Descriptor: one `OnBreadcrumbCallback`, void. It mirrors `AddOnBreadcrumb`.
            const string __id = "removeOnBreadcrumb.(Lcom/bugsnag/android/OnBreadcrumbCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Sends the handle of the callback to remove. The Java side decides how it matches
                // the object it registered before.
                __args [0] = new JniArgumentValue ((onBreadcrumb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onBreadcrumb).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the wrapper during the call.
                global::System.GC.KeepAlive (onBreadcrumb);
            }
        }

        /// <summary>
        /// Cache for the `removeOnError` callback delegate.
        /// </summary>
        static Delegate? cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `RemoveOnError`.
        /// </summary>
        static Delegate GetRemoveOnError_Lcom_bugsnag_android_OnErrorCallback_Handler ()
        {
            if (cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_ == null)
                cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnError_Lcom_bugsnag_android_OnErrorCallback_);
            return cb_removeOnError_Lcom_bugsnag_android_OnErrorCallback_;
        }

        /// <summary>
        /// Forwards the error callback to the managed removal method.
        /// </summary>
        static void n_RemoveOnError_Lcom_bugsnag_android_OnErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onError)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onError = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnErrorCallback>(native_onError, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveOnError (onError!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='removeOnError' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnErrorCallback']]"
        [global::Android.Runtime.Register ("removeOnError", "(Lcom/bugsnag/android/OnErrorCallback;)V", "GetRemoveOnError_Lcom_bugsnag_android_OnErrorCallback_Handler")]
        public virtual unsafe void RemoveOnError (global::Com.Bugsnag.Android.IOnErrorCallback? onError)
        {
            // Descriptor: one `OnErrorCallback`, void.
            const string __id = "removeOnError.(Lcom/bugsnag/android/OnErrorCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null is sent as a JNI null; a non-Java-backed implementation fails at the cast.
                __args [0] = new JniArgumentValue ((onError == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the callback wrapper alive until Java returns.
                global::System.GC.KeepAlive (onError);
            }
        }

        /// <summary>
        /// Cache for the `removeOnSession` callback delegate.
        /// </summary>
        static Delegate? cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `RemoveOnSession`.
        /// </summary>
        static Delegate GetRemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler ()
        {
            if (cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_ == null)
                cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_);
            return cb_removeOnSession_Lcom_bugsnag_android_OnSessionCallback_;
        }

        /// <summary>
        /// Forwards the session callback to the managed removal method.
        /// </summary>
        static void n_RemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSession)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var onSession = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.IOnSessionCallback>(native_onSession, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveOnSession (onSession!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='removeOnSession' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.OnSessionCallback']]"
        [global::Android.Runtime.Register ("removeOnSession", "(Lcom/bugsnag/android/OnSessionCallback;)V", "GetRemoveOnSession_Lcom_bugsnag_android_OnSessionCallback_Handler")]
        public virtual unsafe void RemoveOnSession (global::Com.Bugsnag.Android.IOnSessionCallback? onSession)
        {
            // Descriptor: one `OnSessionCallback`, void.
            const string __id = "removeOnSession.(Lcom/bugsnag/android/OnSessionCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Handle or null, as in the matching add method.
                __args [0] = new JniArgumentValue ((onSession == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onSession).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the wrapper until the call ends.
                global::System.GC.KeepAlive (onSession);
            }
        }

        /// <summary>
        /// Cache for the `resumeSession` callback delegate, the only one here whose callback
        /// returns a boolean.
        /// </summary>
        static Delegate? cb_resumeSession;
#pragma warning disable 0169
        /// <summary>
        /// Named by `ResumeSession`.
        /// </summary>
        static Delegate GetResumeSessionHandler ()
        {
            // `_PP_Z` fits a callback that takes the two JNI pointers and returns a boolean, as
            // `Z` does in the descriptor.
            if (cb_resumeSession == null)
                cb_resumeSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ResumeSession);
            return cb_resumeSession;
        }

        /// <summary>
        /// The managed `bool` result of the virtual call is what Java receives as its `boolean`.
        /// </summary>
        static bool n_ResumeSession (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.ResumeSession ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='resumeSession' and count(parameter)=0]"
        [global::Android.Runtime.Register ("resumeSession", "()Z", "GetResumeSessionHandler")]
        public virtual unsafe bool ResumeSession ()
        {
            // Descriptor `()Z`: no parameters, boolean result.
            const string __id = "resumeSession.()Z";
            try {
                // Uses the boolean-returning call, since the result is a primitive and needs no
                // handle cleanup.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the `setUser` callback delegate.
        /// </summary>
        static Delegate? cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by `SetUser`.
        /// </summary>
        static Delegate GetSetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_setUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Three Java strings arrive in the order id, email, name and are copied in that order.
        /// </summary>
        static void n_SetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_email, IntPtr native_name)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? id = global::Android.Runtime.JNIEnv.GetString (native_id, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? email = global::Android.Runtime.JNIEnv.GetString (native_email, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? name = global::Android.Runtime.JNIEnv.GetString (native_name, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Passed to the virtual `SetUser` in the order Java sent them.
            __this.SetUser (id!, email!, name!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='setUser' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("setUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetUser_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void SetUser (string? id, string? email, string? name)
        {
            // Descriptor with three `String` parameters; their order (id, email, name) must match
            // `__args`.
            const string __id = "setUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            // All three Java strings are created before `try`, so each one can be deleted in
            // `finally`.
            IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
            IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_id);
                __args [1] = new JniArgumentValue (native_email);
                __args [2] = new JniArgumentValue (native_name);
                // Calls `setUser` with the three strings.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Each temporary string is released after the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Cache for the `startSession` callback delegate.
        /// </summary>
        static Delegate? cb_startSession;
#pragma warning disable 0169
        /// <summary>
        /// Named by `StartSession`.
        /// </summary>
        static Delegate GetStartSessionHandler ()
        {
            if (cb_startSession == null)
                cb_startSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartSession);
            return cb_startSession;
        }

        /// <summary>
        /// No arguments: the peer is looked up and the virtual method runs.
        /// </summary>
        static void n_StartSession (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.Client> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.StartSession ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Client']/method[@name='startSession' and count(parameter)=0]"
        [global::Android.Runtime.Register ("startSession", "()V", "GetStartSessionHandler")]
        public virtual unsafe void StartSession ()
        {
            // Descriptor `()V`.
            const string __id = "startSession.()V";
            try {
                // A null argument pointer, since `startSession` takes no parameters.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }
    }
}

/*
 * Wraps the Java class com/bugsnag/android/JsonStream so managed code can create it over a
 * java.io.Writer and drive its JSON-writing calls through JNI. Each managed method packs its
 * arguments into a stack buffer. It then invokes the Java method by its "name.signature" key
 * through the shared _members table and wraps any returned local reference as a managed object.
 * Most virtual methods also have a static n_ callback and a lazily built delegate, so a Java-side
 * call on an instance whose managed subclass overrides the method is routed back into that
 * override. The nested IStreamable interface and its invoker let a Java object implementing
 * JsonStream$Streamable be called from managed code. ToStream looks up and caches its method ID on
 * first use. Every instance call needs the handle that the constructor sets, so nothing works on
 * an object whose Java peer was never created.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']"
	[global::Android.Runtime.Register ("com/bugsnag/android/JsonStream", DoNotGenerateAcw=true)]
	public class JsonStream : global::Java.Lang.Object {
		/// <summary>
		/// Single JNI lookup table for this class, keyed by its Java class name and tied to the
		/// managed type. Every property and method below resolves its Java method here, and the
		/// table caches each lookup by its "name.signature" key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/JsonStream", typeof (JsonStream));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members on each access; `new` hides the
		/// base member of the same name rather than overriding it.
		/// </summary>
		internal static new nint class_ref {
			get {
				// Returns the handle held by the peer type, so no new JNI reference is created and
				// the caller must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and from IntelliSense because only the binding runtime uses it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table makes base-class code resolve methods against
			// JsonStream instead of java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Together with ThresholdType, marks JsonStream as the class level these bindings
			// belong to, so the runtime can tell a plain instance from a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, which is JsonStream itself, not the runtime
			// type of a subclass instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance from a raw handle. transfer states whether this wrapper
		/// now owns the JNI reference; the body is empty because the base constructor stores the
		/// handle.
		/// </summary>
		protected JsonStream (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/constructor[@name='JsonStream' and count(parameter)=1 and parameter[1][@type='java.io.Writer']]"
		[Register (".ctor", "(Ljava/io/Writer;)V", "")]
		public unsafe JsonStream (global::Java.IO.Writer @out) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first and bound it
			// to this managed instance; creating another Java object here would leave two peers
			// for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally exists only so the KeepAlive below runs whether or not creation
			// throws.
			try {
				// One-slot argument buffer on the stack, matching the single Writer parameter in
				// the "(Ljava/io/Writer;)V" signature.
				var __args = stackalloc JniArgumentValue [1];
				// A null writer becomes a zero handle; what the Java constructor does with it is
				// decided on the Java side.
				__args [0] = new JniArgumentValue (((object) @out) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				// Passing GetType() rather than a fixed type lets a managed subclass get an
				// instance of its own Java peer class instead of plain JsonStream.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/Writer;)V", GetType (), __args);
				// Takes ownership of the new local reference before FinishCreateInstance runs,
				// because that call receives `this` and needs the handle in place.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, with the same signature
				// and arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/Writer;)V", this, __args);
			} finally {
				// Keeps the managed Writer wrapper reachable until the JNI call is done, so its
				// Java reference cannot be released while only its raw handle is in use.
				global::System.GC.KeepAlive (@out);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='isHtmlSafe' and count(parameter)=0]"
		public unsafe bool HtmlSafe {
			// Getter and setter map to isHtmlSafe and setHtmlSafe, both called nonvirtually with
			// an empty connector, so a Java override is never reached and managed code cannot
			// override the pair through JNI.
			[Register ("isHtmlSafe", "()Z", "")]
			get {
				// Key format is Java name, a dot, then the JNI signature; "()Z" means no arguments
				// and a boolean result.
				const string __id = "isHtmlSafe.()Z";
				// A null argument pointer is passed because the method takes no parameters.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setHtmlSafe", "(Z)V", "")]
			set {
				// The single boolean goes into a one-slot buffer in the order the "(Z)V" signature
				// expects.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				const string __id = "setHtmlSafe.(Z)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='isLenient' and count(parameter)=0]"
		public unsafe bool Lenient {
			// Unlike its setter, the getter is invoked virtually, so an override of isLenient in a
			// Java subclass supplies the answer.
			[Register ("isLenient", "()Z", "GetIsLenientHandler")]
			get {
				const string __id = "isLenient.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// The setter is nonvirtual, so JsonStream's own setLenient always runs even on a
			// subclass.
			[Register ("setLenient", "(Z)V", "")]
			set {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				const string __id = "setLenient.(Z)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='getSerializeNulls' and count(parameter)=0]"
		public unsafe bool SerializeNulls {
			// Both accessors are nonvirtual calls to getSerializeNulls and setSerializeNulls, so
			// subclass overrides on either side are bypassed.
			[Register ("getSerializeNulls", "()Z", "")]
			get {
				const string __id = "getSerializeNulls.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setSerializeNulls", "(Z)V", "")]
			set {
				// The new flag is passed as the only argument of the "(Z)V" call.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				const string __id = "setSerializeNulls.(Z)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the Java-to-managed beginArray callback; it stays null until the
		/// handler below is first asked for it.
		/// </summary>
		static Delegate? cb_beginArray;
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute on BeginArray names this method, which lets the runtime find it
		/// when it binds native methods for a managed subclass. It builds the wrapped delegate once
		/// and then returns the cached one.
		/// </summary>
		static Delegate GetBeginArrayHandler ()
		{
			// The cast fixes the native shape. _JniMarshal_PP_L takes the JNI environment and
			// `this` as two pointers and returns a reference, matching n_BeginArray's (IntPtr,
			// IntPtr) → IntPtr.
			if (cb_beginArray == null)
				cb_beginArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginArray);
			return cb_beginArray;
		}

		/// <summary>
		/// Entry point when Java calls beginArray on an instance whose managed type registered this
		/// callback.
		/// </summary>
		static IntPtr n_BeginArray (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer looks up the managed peer without taking over Java's reference to
			// `this`.
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual BeginArray so a managed override runs, then converts the result
			// into a fresh local reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.BeginArray ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='beginArray' and count(parameter)=0]"
		[Register ("beginArray", "()Ljava/lang/Object;", "GetBeginArrayHandler")]
		public virtual unsafe global::Java.Lang.Object BeginArray ()
		{
			// The Java signature returns java.lang.Object, so the managed result is that object
			// wrapped as Java.Lang.Object, not as a JsonStream.
			const string __id = "beginArray.()Ljava/lang/Object;";
			// Invoked virtually, so a Java subclass's beginArray runs when the instance is one.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the wrapper, which then
			// releases it; the reference must not be deleted again here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the beginObject callback, filled on first request.
		/// </summary>
		static Delegate? cb_beginObject;
#pragma warning restore 0169

		/// <summary>
		/// Works like GetBeginArrayHandler, but its delegate dispatches to n_BeginObject.
		/// </summary>
		static Delegate GetBeginObjectHandler ()
		{
			if (cb_beginObject == null)
				cb_beginObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginObject);
			return cb_beginObject;
		}

		/// <summary>
		/// Finds the managed peer for Java's `this`, runs the possibly overridden BeginObject, and
		/// returns the result as a new local reference.
		/// </summary>
		static IntPtr n_BeginObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BeginObject ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='beginObject' and count(parameter)=0]"
		[Register ("beginObject", "()Ljava/lang/Object;", "GetBeginObjectHandler")]
		public virtual unsafe global::Java.Lang.Object BeginObject ()
		{
			// Calls Java's beginObject virtually; the returned object is wrapped the same way
			// BeginArray's result is.
			const string __id = "beginObject.()Ljava/lang/Object;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the close callback.
		/// </summary>
		static Delegate? cb_close;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PP_V takes the environment and `this` and returns nothing, matching n_Close.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Void callback, so there is no result to convert back to a JNI handle.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// No arguments and no result; any Java exception from close surfaces through the
			// invoke call.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the endArray callback.
		/// </summary>
		static Delegate? cb_endArray;
#pragma warning restore 0169

		/// <summary>
		/// Built once on first request, like the other handler getters in this class.
		/// </summary>
		static Delegate GetEndArrayHandler ()
		{
			if (cb_endArray == null)
				cb_endArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EndArray);
			return cb_endArray;
		}

		/// <summary>
		/// Routes Java's endArray into the managed EndArray and returns its result as a local
		/// reference.
		/// </summary>
		static IntPtr n_EndArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EndArray ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='endArray' and count(parameter)=0]"
		[Register ("endArray", "()Ljava/lang/Object;", "GetEndArrayHandler")]
		public virtual unsafe global::Java.Lang.Object EndArray ()
		{
			// Virtual call to endArray; the Object result is wrapped with ownership of the local
			// reference.
			const string __id = "endArray.()Ljava/lang/Object;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the endObject callback.
		/// </summary>
		static Delegate? cb_endObject;
#pragma warning restore 0169

		/// <summary>
		/// Same lazy pattern, dispatching to n_EndObject.
		/// </summary>
		static Delegate GetEndObjectHandler ()
		{
			if (cb_endObject == null)
				cb_endObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EndObject);
			return cb_endObject;
		}

		/// <summary>
		/// Routes Java's endObject into the managed EndObject and returns its result as a local
		/// reference.
		/// </summary>
		static IntPtr n_EndObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EndObject ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='endObject' and count(parameter)=0]"
		[Register ("endObject", "()Ljava/lang/Object;", "GetEndObjectHandler")]
		public virtual unsafe global::Java.Lang.Object EndObject ()
		{
			// Virtual call to endObject, wrapping the Object result like the other begin and end
			// methods.
			const string __id = "endObject.()Ljava/lang/Object;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the flush callback.
		/// </summary>
		static Delegate? cb_flush;
#pragma warning restore 0169

		/// <summary>
		/// Uses the void shape _JniMarshal_PP_V, as close does.
		/// </summary>
		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Flush);
			return cb_flush;
		}

		/// <summary>
		/// Routes Java's flush into the managed Flush; nothing is returned.
		/// </summary>
		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Flush ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='flush' and count(parameter)=0]"
		[Register ("flush", "()V", "GetFlushHandler")]
		public virtual unsafe void Flush ()
		{
			// Virtual void call with no arguments.
			const string __id = "flush.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the jsonValue(String) callback.
		/// </summary>
		static Delegate? cb_jsonValue_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPL_L adds one reference argument after environment and `this`, and returns
		/// a reference, matching n_JsonValue_Ljava_lang_String_.
		/// </summary>
		static Delegate GetJsonValue_Ljava_lang_String_Handler ()
		{
			if (cb_jsonValue_Ljava_lang_String_ == null)
				cb_jsonValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_JsonValue_Ljava_lang_String_);
			return cb_jsonValue_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to jsonValue(String) on a managed subclass instance.
		/// </summary>
		static IntPtr n_JsonValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; DoNotTransfer leaves the argument
			// reference owned by the Java caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.JsonValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='jsonValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("jsonValue", "(Ljava/lang/String;)Ljava/lang/Object;", "GetJsonValue_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object? JsonValue (string? p0)
		{
			// Creates a Java string as a local reference owned by this method; the finally block
			// below deletes it.
			var native_p0 = JNIEnv.NewString (p0);
			const string __id = "jsonValue.(Ljava/lang/String;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The string handle is the only argument, matching
				// "(Ljava/lang/String;)Ljava/lang/Object;".
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the call throws, so each call leaves no Java string reference
				// behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the nullValue callback.
		/// </summary>
		static Delegate? cb_nullValue;
#pragma warning restore 0169

		/// <summary>
		/// Same lazy pattern, dispatching to n_NullValue.
		/// </summary>
		static Delegate GetNullValueHandler ()
		{
			if (cb_nullValue == null)
				cb_nullValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NullValue);
			return cb_nullValue;
		}

		/// <summary>
		/// Routes Java's nullValue into the managed NullValue and returns its result as a local
		/// reference.
		/// </summary>
		static IntPtr n_NullValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NullValue ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='nullValue' and count(parameter)=0]"
		[Register ("nullValue", "()Ljava/lang/Object;", "GetNullValueHandler")]
		public virtual unsafe global::Java.Lang.Object NullValue ()
		{
			// No argument is needed; the Java method itself decides what it writes for a null.
			const string __id = "nullValue.()Ljava/lang/Object;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(boolean) overload; each Java overload gets its own cache
		/// and handler because the signatures differ.
		/// </summary>
		static Delegate? cb_value_Z;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPZ_L adds a boolean after environment and `this` and returns a reference,
		/// matching n_Value_Z's (IntPtr, IntPtr, bool) → IntPtr.
		/// </summary>
		static Delegate GetValue_ZHandler ()
		{
			if (cb_value_Z == null)
				cb_value_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Value_Z);
			return cb_value_Z;
		}

		/// <summary>
		/// Java's boolean arrives already as a managed bool, so no wrapping or reference handling
		/// is needed.
		/// </summary>
		static IntPtr n_Value_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("value", "(Z)Ljava/lang/Object;", "GetValue_ZHandler")]
		public virtual unsafe global::Java.Lang.Object? Value (bool p0)
		{
			// Picked by the "(Z)" signature; a C# bool argument binds here rather than to the
			// boxed Java.Lang.Boolean overload.
			const string __id = "value.(Z)Ljava/lang/Object;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(double) overload.
		/// </summary>
		static Delegate? cb_value_D;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPD_L carries a double argument and a reference result.
		/// </summary>
		static Delegate GetValue_DHandler ()
		{
			if (cb_value_D == null)
				cb_value_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_Value_D);
			return cb_value_D;
		}

		/// <summary>
		/// Java's double is passed through unchanged to the managed Value(double).
		/// </summary>
		static IntPtr n_Value_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("value", "(D)Ljava/lang/Object;", "GetValue_DHandler")]
		public virtual unsafe global::Java.Lang.Object? Value (double p0)
		{
			// A C# float argument also binds here, widened to double. An int binds to the long
			// overload instead, since long is the better conversion.
			const string __id = "value.(D)Ljava/lang/Object;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(File) overload, whose Java method returns nothing.
		/// </summary>
		static Delegate? cb_value_Ljava_io_File_;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPL_V takes one reference argument and returns void, matching
		/// n_Value_Ljava_io_File_'s three IntPtr parameters.
		/// </summary>
		static Delegate GetValue_Ljava_io_File_Handler ()
		{
			if (cb_value_Ljava_io_File_ == null)
				cb_value_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Value_Ljava_io_File_);
			return cb_value_Ljava_io_File_;
		}

		/// <summary>
		/// Void callback, unlike the boolean, double and string overloads, which return an Object.
		/// </summary>
		static void n_Value_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the File argument without taking ownership; a zero handle yields null.
			global::Java.IO.File? file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			__this.Value (file);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("value", "(Ljava/io/File;)V", "GetValue_Ljava_io_File_Handler")]
		public virtual unsafe void Value (global::Java.IO.File? @file)
		{
			// Signature "(Ljava/io/File;)V" returns void, so this overload gives the caller no
			// object back.
			const string __id = "value.(Ljava/io/File;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null file is sent as a zero handle.
				__args [0] = new JniArgumentValue (((object) @file) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @file).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the File wrapper reachable until the JNI call returns.
				global::System.GC.KeepAlive (@file);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the boxed value(Boolean) overload.
		/// </summary>
		static Delegate? cb_value_Ljava_lang_Boolean_;
#pragma warning restore 0169

		/// <summary>
		/// Uses the reference-in, reference-out shape _JniMarshal_PPL_L.
		/// </summary>
		static Delegate GetValue_Ljava_lang_Boolean_Handler ()
		{
			if (cb_value_Ljava_lang_Boolean_ == null)
				cb_value_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Ljava_lang_Boolean_);
			return cb_value_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Callback for Java calls to value(Boolean) on a managed subclass instance.
		/// </summary>
		static IntPtr n_Value_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The boxed Boolean may be null on the Java side, so the managed argument is nullable.
			global::Java.Lang.Boolean? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("value", "(Ljava/lang/Boolean;)Ljava/lang/Object;", "GetValue_Ljava_lang_Boolean_Handler")]
		public virtual unsafe global::Java.Lang.Object? Value (global::Java.Lang.Boolean? p0)
		{
			// Separate from Value(bool): this one can carry a null. A bare null literal is
			// ambiguous among the File, Boolean, Number, Object and string overloads, so callers
			// must cast it.
			const string __id = "value.(Ljava/lang/Boolean;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boxed handle is passed as a reference and the Object result is wrapped with
				// ownership.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Boolean wrapper alive while its handle is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(Number) overload.
		/// </summary>
		static Delegate? cb_value_Ljava_lang_Number_;
#pragma warning restore 0169

		/// <summary>
		/// Same reference-in, reference-out shape as the Boolean and String overloads.
		/// </summary>
		static Delegate GetValue_Ljava_lang_Number_Handler ()
		{
			if (cb_value_Ljava_lang_Number_ == null)
				cb_value_Ljava_lang_Number_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Ljava_lang_Number_);
			return cb_value_Ljava_lang_Number_;
		}

		/// <summary>
		/// Callback for Java calls to value(Number) on a managed subclass instance.
		/// </summary>
		static IntPtr n_Value_Ljava_lang_Number_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Number argument is wrapped without ownership, so a zero handle becomes null.
			global::Java.Lang.Number? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.Number']]"
		[Register ("value", "(Ljava/lang/Number;)Ljava/lang/Object;", "GetValue_Ljava_lang_Number_Handler")]
		public virtual unsafe global::Java.Lang.Object? Value (global::Java.Lang.Number? p0)
		{
			// Takes any Java Number wrapper; plain C# numbers bind to the long or double overloads
			// instead.
			const string __id = "value.(Ljava/lang/Number;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Number handle is the single argument, and the result is wrapped with
				// ownership of its local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Number wrapper reachable until the call has finished.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(Object) overload, which returns void.
		/// </summary>
		static Delegate? cb_value_Ljava_lang_Object_;
#pragma warning restore 0169

		/// <summary>
		/// Uses the void shape _JniMarshal_PPL_V.
		/// </summary>
		static Delegate GetValue_Ljava_lang_Object_Handler ()
		{
			if (cb_value_Ljava_lang_Object_ == null)
				cb_value_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Value_Ljava_lang_Object_);
			return cb_value_Ljava_lang_Object_;
		}

		/// <summary>
		/// Routes Java's value(Object) into the managed Value(Object); nothing is returned.
		/// </summary>
		static void n_Value_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument arrives as a general Java object wrapper, or null for a zero handle.
			global::Java.Lang.Object? @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			__this.Value (@object);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("value", "(Ljava/lang/Object;)V", "GetValue_Ljava_lang_Object_Handler")]
		public virtual unsafe void Value (global::Java.Lang.Object? @object)
		{
			// Void on the Java side, so this overload returns nothing, unlike the typed value
			// overloads.
			const string __id = "value.(Ljava/lang/Object;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null object is passed as a zero handle.
				__args [0] = new JniArgumentValue (((object) @object) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper alive so its handle stays valid during the call.
				global::System.GC.KeepAlive (@object);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the two-argument value(Object, boolean) overload.
		/// </summary>
		static Delegate? cb_value_Ljava_lang_Object_Z;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPLZ_V takes a reference and then a boolean and returns nothing, matching
		/// n_Value_Ljava_lang_Object_Z.
		/// </summary>
		static Delegate GetValue_Ljava_lang_Object_ZHandler ()
		{
			if (cb_value_Ljava_lang_Object_Z == null)
				cb_value_Ljava_lang_Object_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_Value_Ljava_lang_Object_Z);
			return cb_value_Ljava_lang_Object_Z;
		}

		/// <summary>
		/// The shouldRedactKeys flag arrives as a managed bool and is forwarded unchanged.
		/// </summary>
		static void n_Value_Ljava_lang_Object_Z (IntPtr jnienv, IntPtr native__this, IntPtr native__object, bool shouldRedactKeys)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual two-argument Value, so a managed override receives both the object
			// and the flag.
			__this.Value (@object, shouldRedactKeys);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='boolean']]"
		[Register ("value", "(Ljava/lang/Object;Z)V", "GetValue_Ljava_lang_Object_ZHandler")]
		public virtual unsafe void Value (global::Java.Lang.Object? @object, bool shouldRedactKeys)
		{
			// Same Java target as Value(Object) but with the extra boolean in
			// "(Ljava/lang/Object;Z)V".
			const string __id = "value.(Ljava/lang/Object;Z)V";
			try {
				// Two slots, object handle first and flag second, in the order the signature lists
				// them.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) @object) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new JniArgumentValue (shouldRedactKeys);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the object needs KeepAlive; the boolean is copied by value into the buffer.
				global::System.GC.KeepAlive (@object);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(String) overload, kept apart from the jsonValue(String)
		/// cache.
		/// </summary>
		static Delegate? cb_value_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Same reference-in, reference-out shape as the jsonValue handler.
		/// </summary>
		static Delegate GetValue_Ljava_lang_String_Handler ()
		{
			if (cb_value_Ljava_lang_String_ == null)
				cb_value_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Ljava_lang_String_);
			return cb_value_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to value(String) on a managed subclass instance.
		/// </summary>
		static IntPtr n_Value_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string to a managed one without taking over the caller's
			// reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("value", "(Ljava/lang/String;)Ljava/lang/Object;", "GetValue_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object? Value (string? p0)
		{
			// The Java string created here is a local reference deleted in the finally block.
			var native_p0 = JNIEnv.NewString (p0);
			const string __id = "value.(Ljava/lang/String;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same shape as JsonValue, but it calls value instead of jsonValue.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the value(long) overload.
		/// </summary>
		static Delegate? cb_value_J;
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPJ_L carries a long argument and a reference result.
		/// </summary>
		static Delegate GetValue_JHandler ()
		{
			if (cb_value_J == null)
				cb_value_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Value_J);
			return cb_value_J;
		}

		/// <summary>
		/// Java's long maps straight to a C# long.
		/// </summary>
		static IntPtr n_Value_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='value' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("value", "(J)Ljava/lang/Object;", "GetValue_JHandler")]
		public virtual unsafe global::Java.Lang.Object? Value (long p0)
		{
			// An int argument such as 5 binds here, because long is the better implicit conversion
			// than double; the call goes out as "(J)".
			const string __id = "value.(J)Ljava/lang/Object;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the name(String) callback.
		/// </summary>
		static Delegate? cb_name_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Same lazy pattern, dispatching to n_Name_Ljava_lang_String_.
		/// </summary>
		static Delegate GetName_Ljava_lang_String_Handler ()
		{
			if (cb_name_Ljava_lang_String_ == null)
				cb_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Name_Ljava_lang_String_);
			return cb_name_Ljava_lang_String_;
		}

		/// <summary>
		/// Routes Java's name(String) into the managed Name and returns its result as a local
		/// reference.
		/// </summary>
		static IntPtr n_Name_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Com.Bugsnag.Android.JsonStream __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle for the name gives a null managed string.
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Name (name));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='name' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("name", "(Ljava/lang/String;)Ljava/lang/Object;", "GetName_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object? Name (string? name)
		{
			// Temporary Java string for the name, freed in the finally block below.
			var native_name = JNIEnv.NewString (name);
			const string __id = "name.(Ljava/lang/String;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Virtual call, so a Java subclass's name method runs; the Object result is
				// wrapped with ownership.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary name string even if the call throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/method[@name='setIndent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setIndent", "(Ljava/lang/String;)V", "")]
		public unsafe void SetIndent (string? indent)
		{
			// Nonvirtual call with an empty connector, so setIndent cannot be overridden from
			// either side through JNI; the indent string is freed afterwards.
			var native_indent = JNIEnv.NewString (indent);
			const string __id = "setIndent.(Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_indent);
				// No result to wrap; the call only changes state in the Java object.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_indent);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/interface[@name='JsonStream.Streamable']"
		[Register ("com/bugsnag/android/JsonStream$Streamable", DoNotGenerateAcw=true)]
		internal class IStreamableInvoker : global::Java.Lang.Object, IStreamable {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not the
			/// interface. It is created in the constructor, used to look up method IDs, and deleted
			/// in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the JsonStream$Streamable interface class itself, read from _members;
			/// Validate uses it for its type check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the invoker's own table, keyed by the interface name.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the per-instance concrete class rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type recorded in _members, which is IStreamableInvoker.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed IStreamable for a Java handle; transfer decides whether the
			/// caller's reference is handed over.
			/// </summary>
			public static IStreamable? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IStreamable> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle of the wrong type throws before
			/// any wrapper state exists. The message names the handle's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.bugsnag.android.JsonStream.Streamable"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once and zeroes it, so a repeated Dispose does
			/// not delete it twice; the base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first through the base call, then the object's class is looked up for
			/// later method-ID resolution.
			/// </summary>
			public IStreamableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so it outlives the current frame and can be used
				// on later calls.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local copy is no longer needed once the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

#pragma warning disable 0169
			/// <summary>
			/// Delegate cache for the toStream callback. The interface's Register attribute names
			/// this invoker and its assembly, so the runtime can find the handler when a managed
			/// class implements IStreamable.
			/// </summary>
			static Delegate? cb_toStream_Lcom_bugsnag_android_JsonStream_;
#pragma warning restore 0169

			/// <summary>
			/// _JniMarshal_PPL_V matches toStream's one reference argument and void result.
			/// </summary>
			static Delegate GetToStream_Lcom_bugsnag_android_JsonStream_Handler ()
			{
				if (cb_toStream_Lcom_bugsnag_android_JsonStream_ == null)
					cb_toStream_Lcom_bugsnag_android_JsonStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ToStream_Lcom_bugsnag_android_JsonStream_);
				return cb_toStream_Lcom_bugsnag_android_JsonStream_;
			}

			/// <summary>
			/// Entry point when Java calls toStream on an object whose implementation is managed.
			/// </summary>
			static void n_ToStream_Lcom_bugsnag_android_JsonStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Bugsnag.Android.JsonStream.IStreamable __this = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream.IStreamable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The stream argument is wrapped without ownership, and a zero handle gives null.
				global::Com.Bugsnag.Android.JsonStream? p0 = global::Java.Lang.Object.GetObject<global::Com.Bugsnag.Android.JsonStream> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The null-forgiving operator only silences the nullable warning; a null stream
				// from Java still reaches ToStream as null.
				__this.ToStream (p0!);
			}

			/// <summary>
			/// Method ID cached per invoker instance and resolved against that instance's concrete
			/// class; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_toStream_Lcom_bugsnag_android_JsonStream_;
			/// <summary>
			/// Calls toStream on the wrapped Java object through the older JNIEnv and JValue path
			/// rather than through _members.
			/// </summary>
			public unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream p0)
			{
				// The first call looks up the ID from class_ref, and later calls reuse it.
				if (id_toStream_Lcom_bugsnag_android_JsonStream_ == IntPtr.Zero)
					id_toStream_Lcom_bugsnag_android_JsonStream_ = JNIEnv.GetMethodID (class_ref, "toStream", "(Lcom/bugsnag/android/JsonStream;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue built from the JsonStream wrapper carries its JNI handle as the single
				// argument.
				__args [0] = new JValue (p0);
				// Non-virtual lookup is not used here. CallVoidMethod dispatches on the object
				// itself, so its own toStream implementation runs.
				JNIEnv.CallVoidMethod (Handle, id_toStream_Lcom_bugsnag_android_JsonStream_, __args);
			}

			/// <summary>
			/// Table keyed by the Java interface name and tied to IStreamableInvoker;
			/// java_class_ref and JniPeerMembers read it when they are called.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/JsonStream$Streamable", typeof (IStreamableInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/interface[@name='JsonStream.Streamable']"
		[Register ("com/bugsnag/android/JsonStream$Streamable", "", "Com.Bugsnag.Android.JsonStream/IStreamableInvoker")]
		public interface IStreamable : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='JsonStream']/interface[@name='JsonStream.Streamable']/method[@name='toStream' and count(parameter)=1 and parameter[1][@type='com.bugsnag.android.JsonStream']]"
			[Register ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "GetToStream_Lcom_bugsnag_android_JsonStream_Handler:Com.Bugsnag.Android.JsonStream/IStreamableInvoker, Bugsnag.Android")]
			void ToStream (global::Com.Bugsnag.Android.JsonStream p0);

		}
	}
}

/*
 * Wraps a Java stack-frame object through JNI so that managed code can create one, read and change
 * its fields, and serialize it. Every member resolves its Java constructor or method through the
 * shared static _members table, using a name-and-signature string. Constructors and setters turn
 * their arguments into JNI references and call into Java. Getters call the Java getter and turn
 * the returned local reference into a managed string, dictionary or peer object. Local references
 * this code creates are deleted in finally blocks, and GC.KeepAlive keeps argument peers reachable
 * until each Java call has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <summary>
	/// Register binds this managed type to the named Java class. DoNotGenerateAcw means no Android
	/// callable wrapper is produced for it, so the Java class must already exist at run time.
	/// </summary>
	[Register ("com/bugsnag/android/Stackframe", DoNotGenerateAcw = true)]
	public sealed class Stackframe : global::Java.Lang.Object, global::Com.Bugsnag.Android.JsonStream.IStreamable {
		/// <summary>
		/// Holds a cached lookup of the Java class and its members. Every signature string passed
		/// to it below must match the Java declaration exactly, or the method lookup fails at run
		/// time rather than at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Stackframe", typeof (Stackframe));

		/// <summary>
		/// Exposes the raw JNI class handle from the same _members table, for internal callers that
		/// need the class reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java reference. The transfer argument decides
		/// whether this wrapper takes over that reference or copies it.
		/// </summary>
		internal Stackframe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/bugsnag/android/NativeStackframe;)V", "")]
		public unsafe Stackframe (NativeStackframe nativeFrame) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lcom/bugsnag/android/NativeStackframe;)V";
			// A nonzero Handle means a Java instance is already bound to this wrapper, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// Reserves stack space for one JNI argument. A null nativeFrame is passed to Java
				// as a null reference.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeFrame == null ? IntPtr.Zero : nativeFrame.Handle);
				// Allocation and the constructor call are split into two steps. SetHandle runs
				// between them, so this wrapper already owns the new object when
				// FinishCreateInstance completes construction.
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// wrapper, so it is not deleted here.
				SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Keeps nativeFrame from being collected while Java may still be using its handle,
				// even if the call throws.
				GC.KeepAlive (nativeFrame);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Number;Ljava/lang/Boolean;)V", "")]
		[Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		public unsafe Stackframe (string method, string @file, global::Java.Lang.Number lineNumber, global::Java.Lang.Boolean inProject) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Number;Ljava/lang/Boolean;)V";
			if (Handle != IntPtr.Zero)
				return;
			// Both strings are copied into new Java strings held as local references. The finally
			// block deletes them whether or not construction succeeds.
			IntPtr methodHandle = JNIEnv.NewString (method);
			IntPtr fileHandle = JNIEnv.NewString (@file);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (methodHandle);
				args [1] = new JniArgumentValue (fileHandle);
				// Number and Boolean are already Java peers, so their existing handles are passed
				// directly and nothing extra needs deleting. A null becomes a null Java reference.
				args [2] = new JniArgumentValue (lineNumber == null ? IntPtr.Zero : lineNumber.Handle);
				args [3] = new JniArgumentValue (inProject == null ? IntPtr.Zero : inProject.Handle);
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Deleting each local reference as soon as the call ends keeps the thread's
				// local-reference table from growing with every frame built.
				JNIEnv.DeleteLocalRef (methodHandle);
				JNIEnv.DeleteLocalRef (fileHandle);
				// These arguments are only kept alive, not deleted, because their handles belong
				// to their own wrappers.
				GC.KeepAlive (lineNumber);
				GC.KeepAlive (inProject);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Number;Ljava/lang/Boolean;Ljava/util/Map;)V", "")]
		[Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		public unsafe Stackframe (string method, string @file, global::Java.Lang.Number lineNumber, global::Java.Lang.Boolean inProject, IDictionary<string, string> code) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Number;Ljava/lang/Boolean;Ljava/util/Map;)V";
			if (Handle != IntPtr.Zero)
				return;
			IntPtr methodHandle = JNIEnv.NewString (method);
			IntPtr fileHandle = JNIEnv.NewString (@file);
			// Converts the managed dictionary into a new Java Map held as a local reference. Like
			// the strings, it is released in the finally block after the constructor call.
			IntPtr codeHandle = JavaDictionary<string, string>.ToLocalJniHandle (code);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [5];
				args [0] = new JniArgumentValue (methodHandle);
				args [1] = new JniArgumentValue (fileHandle);
				args [2] = new JniArgumentValue (lineNumber == null ? IntPtr.Zero : lineNumber.Handle);
				args [3] = new JniArgumentValue (inProject == null ? IntPtr.Zero : inProject.Handle);
				// Arguments are placed in the same order as the signature: method, file, line,
				// inProject, code.
				args [4] = new JniArgumentValue (codeHandle);
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (methodHandle);
				JNIEnv.DeleteLocalRef (fileHandle);
				JNIEnv.DeleteLocalRef (codeHandle);
				GC.KeepAlive (lineNumber);
				GC.KeepAlive (inProject);
				GC.KeepAlive (code);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Number;Ljava/lang/Boolean;Ljava/util/Map;Ljava/lang/Number;)V", "")]
		[Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		public unsafe Stackframe (string method, string @file, global::Java.Lang.Number lineNumber, global::Java.Lang.Boolean inProject, IDictionary<string, string> code, global::Java.Lang.Number columnNumber) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Takes the same arguments as the five-argument constructor plus a column number in
			// the sixth slot. Adding or reordering parameters means changing both this signature
			// and the args indexes together.
			const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Number;Ljava/lang/Boolean;Ljava/util/Map;Ljava/lang/Number;)V";
			if (Handle != IntPtr.Zero)
				return;
			IntPtr methodHandle = JNIEnv.NewString (method);
			IntPtr fileHandle = JNIEnv.NewString (@file);
			IntPtr codeHandle = JavaDictionary<string, string>.ToLocalJniHandle (code);
			try {
				// Reserves six argument slots, one for each parameter in the signature.
				JniArgumentValue* args = stackalloc JniArgumentValue [6];
				args [0] = new JniArgumentValue (methodHandle);
				args [1] = new JniArgumentValue (fileHandle);
				args [2] = new JniArgumentValue (lineNumber == null ? IntPtr.Zero : lineNumber.Handle);
				args [3] = new JniArgumentValue (inProject == null ? IntPtr.Zero : inProject.Handle);
				args [4] = new JniArgumentValue (codeHandle);
				args [5] = new JniArgumentValue (columnNumber == null ? IntPtr.Zero : columnNumber.Handle);
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (methodHandle);
				JNIEnv.DeleteLocalRef (fileHandle);
				JNIEnv.DeleteLocalRef (codeHandle);
				GC.KeepAlive (lineNumber);
				GC.KeepAlive (inProject);
				GC.KeepAlive (code);
				GC.KeepAlive (columnNumber);
			}
		}

		/// <summary>
		/// Each get returns a fresh dictionary wrapper around the Java map the getter returns.
		/// TransferLocalRef gives that wrapper ownership of the reference.
		/// </summary>
		public unsafe IDictionary<string, string> Code {
			[Register ("getCode", "()Ljava/util/Map;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCode.()Ljava/util/Map;", this, null);
				return JavaDictionary<string, string>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCode", "(Ljava/util/Map;)V", "")]
			set {
				// The set path copies the dictionary into a new local Java Map on every
				// assignment. It then deletes that local reference after Java has received it.
				IntPtr valueHandle = JavaDictionary<string, string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (valueHandle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCode.(Ljava/util/Map;)V", this, args);
				} finally {
					JNIEnv.DeleteLocalRef (valueHandle);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The get path copies the Java string into a managed string and releases the returned
		/// local reference in the same call.
		/// </summary>
		public unsafe string CodeIdentifier {
			[Register ("getCodeIdentifier", "()Ljava/lang/String;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCodeIdentifier.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCodeIdentifier", "(Ljava/lang/String;)V", "")]
			set {
				// The set path creates a temporary Java string. Only that local reference is
				// deleted, because value is a managed string with no handle to keep alive.
				IntPtr valueHandle = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (valueHandle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCodeIdentifier.(Ljava/lang/String;)V", this, args);
				} finally {
					JNIEnv.DeleteLocalRef (valueHandle);
				}
			}
		}

		/// <summary>
		/// Numeric and boolean fields use boxed Java types, so reading one can yield null. The
		/// getter wraps the returned reference in a peer object through GetObject.
		/// </summary>
		public unsafe global::Java.Lang.Number ColumnNumber {
			[Register ("getColumnNumber", "()Ljava/lang/Number;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getColumnNumber.()Ljava/lang/Number;", this, null);
				return GetObject<global::Java.Lang.Number> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setColumnNumber", "(Ljava/lang/Number;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// Passes the existing handle of value, so no local reference is made.
					// KeepAlive in the finally block is the only cleanup this setter needs.
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setColumnNumber.(Ljava/lang/Number;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Follows the same string round-trip as CodeIdentifier: a copy into managed code on get,
		/// and a temporary local Java string on set.
		/// </summary>
		public unsafe string File {
			[Register ("getFile", "()Ljava/lang/String;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFile.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFile", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr valueHandle = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (valueHandle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFile.(Ljava/lang/String;)V", this, args);
				} finally {
					JNIEnv.DeleteLocalRef (valueHandle);
				}
			}
		}

		/// <summary>
		/// Exposes the frame address as a boxed Java Long, so a missing value shows up as null
		/// rather than zero.
		/// </summary>
		public unsafe global::Java.Lang.Long FrameAddress {
			[Register ("getFrameAddress", "()Ljava/lang/Long;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFrameAddress.()Ljava/lang/Long;", this, null);
				return GetObject<global::Java.Lang.Long> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFrameAddress", "(Ljava/lang/Long;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFrameAddress.(Ljava/lang/Long;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Exposes the in-project flag as a boxed Java Boolean, so it has three states: true, false
		/// and null.
		/// </summary>
		public unsafe global::Java.Lang.Boolean InProject {
			[Register ("getInProject", "()Ljava/lang/Boolean;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInProject.()Ljava/lang/Boolean;", this, null);
				return GetObject<global::Java.Lang.Boolean> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setInProject", "(Ljava/lang/Boolean;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInProject.(Ljava/lang/Boolean;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Uses the same boxed Number pattern as ColumnNumber.
		/// </summary>
		public unsafe global::Java.Lang.Number LineNumber {
			[Register ("getLineNumber", "()Ljava/lang/Number;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLineNumber.()Ljava/lang/Number;", this, null);
				return GetObject<global::Java.Lang.Number> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLineNumber", "(Ljava/lang/Number;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLineNumber.(Ljava/lang/Number;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Uses the same boxed Long pattern as FrameAddress, both when reading and when writing.
		/// </summary>
		public unsafe global::Java.Lang.Long LoadAddress {
			[Register ("getLoadAddress", "()Ljava/lang/Long;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLoadAddress.()Ljava/lang/Long;", this, null);
				return GetObject<global::Java.Lang.Long> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLoadAddress", "(Ljava/lang/Long;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLoadAddress.(Ljava/lang/Long;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Uses the same string round-trip as File and CodeIdentifier.
		/// </summary>
		public unsafe string Method {
			[Register ("getMethod", "()Ljava/lang/String;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMethod.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMethod", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr valueHandle = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (valueHandle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMethod.(Ljava/lang/String;)V", this, args);
				} finally {
					JNIEnv.DeleteLocalRef (valueHandle);
				}
			}
		}

		/// <summary>
		/// Uses the same boxed Long pattern as the other address fields.
		/// </summary>
		public unsafe global::Java.Lang.Long SymbolAddress {
			[Register ("getSymbolAddress", "()Ljava/lang/Long;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSymbolAddress.()Ljava/lang/Long;", this, null);
				return GetObject<global::Java.Lang.Long> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSymbolAddress", "(Ljava/lang/Long;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSymbolAddress.(Ljava/lang/Long;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Wraps the returned Java ErrorType object in its managed peer through GetObject.
		/// </summary>
		public unsafe ErrorType Type {
			[Register ("getType", "()Lcom/bugsnag/android/ErrorType;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getType.()Lcom/bugsnag/android/ErrorType;", this, null);
				return GetObject<ErrorType> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setType", "(Lcom/bugsnag/android/ErrorType;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setType.(Lcom/bugsnag/android/ErrorType;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		[Register ("isPC", "()Ljava/lang/Boolean;", "")]
		public unsafe global::Java.Lang.Boolean IsPC ()
		{
			// Exposed as a method rather than a property. Its result is a boxed Boolean that can
			// be null.
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("isPC.()Ljava/lang/Boolean;", this, null);
			return GetObject<global::Java.Lang.Boolean> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("setPC", "(Ljava/lang/Boolean;)V", "")]
		public unsafe void SetPC (global::Java.Lang.Boolean _set___)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// Passes the handle of _set___, or a null reference when it is null, and keeps its
				// wrapper alive until Java returns.
				args [0] = new JniArgumentValue (_set___ == null ? IntPtr.Zero : _set___.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPC.(Ljava/lang/Boolean;)V", this, args);
			} finally {
				GC.KeepAlive (_set___);
			}
		}

		[Register ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "")]
		public unsafe void ToStream (JsonStream writer)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (writer == null ? IntPtr.Zero : writer.Handle);
				// Unlike the property accessors, which call nonvirtually, this call uses
				// InvokeAbstractVoidMethod, so Java resolves toStream at run time on the object
				// itself. The JsonStream handle is passed as is, and a null writer becomes a null
				// reference.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("toStream.(Lcom/bugsnag/android/JsonStream;)V", this, args);
			} finally {
				GC.KeepAlive (writer);
			}
		}
	}
}

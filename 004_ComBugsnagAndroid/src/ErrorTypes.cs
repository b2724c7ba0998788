/*
 * Wraps the Java class com/bugsnag/android/ErrorTypes, which holds four boolean switches: anrs,
 * ndkCrashes, unhandledExceptions and unhandledRejections. Either public constructor creates a new
 * Java object and binds it to the wrapper. After that, each property get or set calls the matching
 * Java getter or setter through _members, so the Java object holds the values and the wrapper
 * stores none. All calls are non-virtual, and no handler is registered for Java to call back into
 * managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']"
	[global::Android.Runtime.Register ("com/bugsnag/android/ErrorTypes", DoNotGenerateAcw=true)]
	public sealed class ErrorTypes : global::Java.Lang.Object
	{

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']/constructor[@name='ErrorTypes' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ErrorTypes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this wrapper, none is created again.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Step one of creation obtains a Java instance for the "()V" constructor signature,
			// passing the runtime type of this wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle takes over the returned local reference and binds the Java object to this
			// wrapper; it must run before FinishCreateInstance, which works on that handle.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same signature and arguments as step one.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']/constructor[@name='ErrorTypes' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(ZZZZ)V", "")]
		public unsafe ErrorTypes (bool anrs, bool ndkCrashes, bool unhandledExceptions, bool unhandledRejections) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the no-argument constructor.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(ZZZZ)V";
			// The four values go in the order of the (ZZZZ) signature: new ErrorTypes(true, false,
			// true, false) sets anrs and unhandledExceptions to true and the other two to false.
			// Because all four share a type, swapping two of the lines below would silently swap
			// two flags.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (anrs);
			__args [1] = new JniArgumentValue (ndkCrashes);
			__args [2] = new JniArgumentValue (unhandledExceptions);
			__args [3] = new JniArgumentValue (unhandledRejections);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Passes the same argument block so construction completes with the same four values.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']/method[@name='getAnrs' and count(parameter)=0]"
		public unsafe bool Anrs {
			[global::Android.Runtime.Register ("getAnrs", "()Z", "")]
			get {
				const string __id = "getAnrs.()Z";

					// Non-virtual Java call: it targets ErrorTypes.getAnrs directly with no
					// virtual dispatch.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
			}
			[global::Android.Runtime.Register ("setAnrs", "(Z)V", "")]
			set {
				const string __id = "setAnrs.(Z)V";
				// A boolean needs no JNI reference, so there is nothing to release afterwards,
				// unlike the string setters in Error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']/method[@name='getNdkCrashes' and count(parameter)=0]"
		public unsafe bool NdkCrashes {
			[global::Android.Runtime.Register ("getNdkCrashes", "()Z", "")]
			get {
				const string __id = "getNdkCrashes.()Z";

					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
			}
			[global::Android.Runtime.Register ("setNdkCrashes", "(Z)V", "")]
			set {
				const string __id = "setNdkCrashes.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']/method[@name='getUnhandledExceptions' and count(parameter)=0]"
		public unsafe bool UnhandledExceptions {
			[global::Android.Runtime.Register ("getUnhandledExceptions", "()Z", "")]
			get {
				const string __id = "getUnhandledExceptions.()Z";

					// Each read goes back to the Java object; the value is not kept in the
					// wrapper.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
			}
			[global::Android.Runtime.Register ("setUnhandledExceptions", "(Z)V", "")]
			set {
				const string __id = "setUnhandledExceptions.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='ErrorTypes']/method[@name='getUnhandledRejections' and count(parameter)=0]"
		public unsafe bool UnhandledRejections {
			[global::Android.Runtime.Register ("getUnhandledRejections", "()Z", "")]
			get {
				const string __id = "getUnhandledRejections.()Z";

					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
			}
			[global::Android.Runtime.Register ("setUnhandledRejections", "(Z)V", "")]
			set {
				const string __id = "setUnhandledRejections.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Table for the ErrorTypes Java class; every constructor and property above resolves its
		/// Java member through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/ErrorTypes", typeof (ErrorTypes));
		internal static new IntPtr class_ref {
			get {
				// JNI handle of the Java class; hides the base member of the same name.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands this table to the base class so base operations target ErrorTypes.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Threshold class and type name ErrorTypes as the Java type this wrapper stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ErrorTypes; transfer says whether this wrapper owns the
		/// reference.
		/// </summary>
		internal ErrorTypes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

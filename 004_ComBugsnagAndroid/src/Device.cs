/*
 * Wraps a Java Device object so managed code can create it, read and write its fields, and have it
 * write itself to a JsonStream. Each accessor follows the same path: it converts managed arguments
 * into JNI references, calls the matching Java method through the shared static _members table
 * using a "name.signature" key, converts any returned local reference back into a managed value,
 * and releases temporary references in a finally block. The property accessors and the CpuAbi
 * methods use non-virtual calls, so they run the Device class's own Java methods. ToStream
 * dispatches virtually and has a static callback, so Java can reach a managed override of it.
 * GC.KeepAlive calls keep managed arguments reachable until each Java call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <summary>
	/// Binds this managed type to the existing Java class com/bugsnag/android/Device.
	/// DoNotGenerateAcw tells the build not to produce a Java wrapper class for it, because the
	/// Java class is already supplied.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/Device", DoNotGenerateAcw=true)]
	public class Device : Java.Lang.Object, JsonStream.IStreamable
	{
		/// <summary>
		/// Per-type cache of the JNI class reference and method IDs. Every constructor, accessor
		/// and method here looks up its Java member through this object, so the class name must
		/// match the Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bugsnag/android/Device", typeof (Device));

		/// <summary>
		/// Holds the delegate that Java calls for toStream. It stays null until the handler getter
		/// first runs, and that getter reuses the stored delegate after that.
		/// </summary>
		static Delegate? cb_toStream_Lcom_bugsnag_android_JsonStream_;

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the cached peer type. The 'new'
		/// modifier hides the member of the same name on the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java Device already exists and needs a managed wrapper. The transfer value
		/// states whether this object takes ownership of javaReference or leaves it with the
		/// caller.
		/// </summary>
		protected Device (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/constructor[@name='Device' and count(parameter)=7 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='java.lang.Boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.Long'] and parameter[7][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/Object;[Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;Ljava/util/Map;)V", "")]
		public unsafe Device (Java.Lang.Object? buildInfo, string[]? cpuAbi, Java.Lang.Boolean? jailbroken, string? id, string? locale, Java.Lang.Long? totalMemory, global::System.Collections.Generic.IDictionary<string, Java.Lang.Object?>? runtimeVersions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only when a Java peer is already attached to this instance.
			// Creating a second Java object would leave the first one unused, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed string array into a new Java String[] local reference. The
			// finally block releases it only when cpuAbi was non-null and the conversion produced
			// a non-zero handle.
			IntPtr native_cpuAbi = global::Android.Runtime.JNIEnv.NewArray (cpuAbi);
			// Null strings are passed to Java as a null reference (IntPtr.Zero) instead of being
			// converted. For that reason the finally block deletes these references only when the
			// matching argument was non-null.
			IntPtr native_id = (id != null) ? global::Android.Runtime.JNIEnv.NewString (id) : IntPtr.Zero;
			IntPtr native_locale = (locale != null) ? global::Android.Runtime.JNIEnv.NewString (locale) : IntPtr.Zero;
			// Turns the managed dictionary into a local reference to a java.util.Map. That
			// reference is deleted unconditionally in the finally block.
			IntPtr native_runtimeVersions = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (runtimeVersions);
			try {
				// Seven argument slots on the stack, in the same order as the JNI constructor
				// signature: Object, String[], Boolean, String, String, Long, Map. Reordering
				// these writes would pass values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// Arguments that are already Java objects pass their existing handle, so no new
				// reference is created and none needs deleting. Null becomes a Java null.
				__args [0] = new JniArgumentValue ((buildInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buildInfo).Handle);
				__args [1] = new JniArgumentValue (native_cpuAbi);
				__args [2] = new JniArgumentValue ((jailbroken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jailbroken).Handle);
				__args [3] = new JniArgumentValue (native_id);
				__args [4] = new JniArgumentValue (native_locale);
				__args [5] = new JniArgumentValue ((totalMemory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) totalMemory).Handle);
				__args [6] = new JniArgumentValue (native_runtimeVersions);
				// GetType() is passed so that a managed subclass is created as the correct type.
				// SetHandle runs between the start and finish calls so this instance owns its Java
				// reference before construction completes. TransferLocalRef makes the wrapper take
				// over the local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;[Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;Ljava/util/Map;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;[Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;Ljava/util/Map;)V", this, __args);
			} finally {
				// Both checks must hold before the array is touched. CopyArray writes the Java
				// array's current contents back into the caller's cpuAbi, so any change Java made
				// during construction shows up there, and then the local reference is freed.
				if (cpuAbi != null) {
					if (native_cpuAbi != IntPtr.Zero) {
						global::Android.Runtime.JNIEnv.CopyArray (native_cpuAbi, cpuAbi);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cpuAbi);
					}
				}
				// A local reference for id, and likewise for locale, exists only when that string
				// was non-null.
				if (id != null) {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				}
				if (locale != null) {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_locale);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_runtimeVersions);

				// Only raw handles were placed in __args, so nothing else keeps these managed
				// wrappers alive during the call. Without KeepAlive the GC could collect one and
				// release its Java reference while the constructor is still running.
				global::System.GC.KeepAlive (buildInfo);
				global::System.GC.KeepAlive (cpuAbi);
				global::System.GC.KeepAlive (jailbroken);
				global::System.GC.KeepAlive (totalMemory);
				global::System.GC.KeepAlive (runtimeVersions);
			}
		}

		/// <summary>
		/// The getter calls getId non-virtually, and GetString converts the returned Java string
		/// and frees its local reference, so a Java null comes back as null. The setter creates a
		/// temporary Java string and deletes it in the finally block, even if the Java call throws.
		/// </summary>
		public unsafe string? Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getId' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setId.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Uses a boxed java.lang.Boolean rather than bool, so null can be read and written. The
		/// getter wraps the returned reference and takes ownership of it.
		/// </summary>
		public unsafe global::Java.Lang.Boolean? Jailbroken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getJailbroken' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getJailbroken", "()Ljava/lang/Boolean;", "")]
			get {
				const string __id = "getJailbroken.()Ljava/lang/Boolean;";
			
				return Java.Lang.Object.GetObject<Java.Lang.Boolean> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setJailbroken' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[global::Android.Runtime.RegisterAttribute ("setJailbroken", "(Ljava/lang/Boolean;)V", "")]
			set {
				const string __id = "setJailbroken.(Ljava/lang/Boolean;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value's existing handle is passed directly. No reference is created
					// here, so the finally block only needs to keep the value alive.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Follows the same string round trip as Id, but against getLocale and setLocale.
		/// </summary>
		public unsafe string? Locale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getLocale' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getLocale", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLocale.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setLocale' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setLocale", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setLocale.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Follows the same string round trip as Id, against getManufacturer and setManufacturer.
		/// </summary>
		public unsafe string? Manufacturer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getManufacturer' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getManufacturer", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getManufacturer.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setManufacturer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setManufacturer", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setManufacturer.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Follows the same string round trip as Id, against getModel and setModel.
		/// </summary>
		public unsafe string? Model {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getModel' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getModel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getModel.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setModel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setModel", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setModel.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Follows the same string round trip as Id, against getOsName and setOsName.
		/// </summary>
		public unsafe string? OsName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getOsName' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getOsName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOsName.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setOsName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setOsName", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setOsName.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Follows the same string round trip as Id, against getOsVersion and setOsVersion.
		/// </summary>
		public unsafe string? OsVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getOsVersion' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getOsVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOsVersion.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setOsVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setOsVersion", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setOsVersion.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? RuntimeVersions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getRuntimeVersions' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getRuntimeVersions", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getRuntimeVersions.()Ljava/util/Map;";
			
				// FromJniHandle wraps the returned java.util.Map as a managed dictionary and takes
				// ownership of the local reference.
				return global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setRuntimeVersions' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
			[global::Android.Runtime.RegisterAttribute ("setRuntimeVersions", "(Ljava/util/Map;)V", "")]
			set {
				const string __id = "setRuntimeVersions.(Ljava/util/Map;)V";
				// Converts the dictionary into a temporary Java Map reference. The finally block
				// deletes that reference and also keeps the managed dictionary alive until the
				// call returns.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Uses a boxed java.lang.Long, so a null value can be passed through both the getter and
		/// the setter. The setter passes the existing handle, as Jailbroken does.
		/// </summary>
		public unsafe global::Java.Lang.Long? TotalMemory {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getTotalMemory' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getTotalMemory", "()Ljava/lang/Long;", "")]
			get {
				const string __id = "getTotalMemory.()Ljava/lang/Long;";
			
				return Java.Lang.Object.GetObject<Java.Lang.Long> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setTotalMemory' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.RegisterAttribute ("setTotalMemory", "(Ljava/lang/Long;)V", "")]
			set {
				const string __id = "setTotalMemory.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='getCpuAbi' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getCpuAbi", "()[Ljava/lang/String;", "")]
		public unsafe string?[]? GetCpuAbi ()
		{
			const string __id = "getCpuAbi.()[Ljava/lang/String;";
			
			// GetArray builds a managed string array from the returned Java String[] and frees its
			// local reference. A Java null comes back as null.
			return (string?[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bugsnag.android']/class[@name='Device']/method[@name='setCpuAbi' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.RegisterAttribute ("setCpuAbi", "([Ljava/lang/String;)V", "")]
		public unsafe void SetCpuAbi (string?[]? value)
		{
			const string __id = "setCpuAbi.([Ljava/lang/String;)V";
			// Follows the same conversion and copy-back steps as the constructor's cpuAbi
			// argument. After the call, value holds the Java array's contents as they were at that
			// moment.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Named in the RegisterAttribute on ToStream. The runtime calls it when it registers
		/// native methods for a managed subclass, and it returns the cached delegate that wraps
		/// n_ToStream.
		/// </summary>
		static Delegate GetToStream_Lcom_bugsnag_android_JsonStream_Handler ()
		{
			if (cb_toStream_Lcom_bugsnag_android_JsonStream_ == null)
				cb_toStream_Lcom_bugsnag_android_JsonStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ToStream_Lcom_bugsnag_android_JsonStream_);
			return cb_toStream_Lcom_bugsnag_android_JsonStream_;
		}

		/// <summary>
		/// Entry point when Java calls toStream on a managed-backed object. DoNotTransfer is used
		/// because Java still owns both references. The call goes through the virtual ToStream, so
		/// a managed override receives it.
		/// </summary>
		static void n_ToStream_Lcom_bugsnag_android_JsonStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.Device> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var writer = global::Java.Lang.Object.GetObject<Com.Bugsnag.Android.JsonStream> (native_writer, JniHandleOwnership.DoNotTransfer)!;
			__this.ToStream (writer);
		}

		[global::Android.Runtime.RegisterAttribute ("toStream", "(Lcom/bugsnag/android/JsonStream;)V", "GetToStream_Lcom_bugsnag_android_JsonStream_Handler")]
		public virtual unsafe void ToStream (global::Com.Bugsnag.Android.JsonStream? writer)
		{
			// Unlike the accessors, this call dispatches virtually, so it reaches the toStream
			// implementation of the object's actual Java class. A null writer is passed to Java as
			// a null reference.
			const string __id = "toStream.(Lcom/bugsnag/android/JsonStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (writer);
			}
		}

	}
}

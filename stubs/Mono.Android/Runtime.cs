// Stand-in for Android.Runtime in Mono.Android (the .NET Android runtime, which can't run here: no JVM):
// the JNI helpers, attributes and collection wrappers the binding parts call. Handles are null
// (IntPtr.Zero) and every call returns the default value and does nothing.
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { }
        public RegisterAttribute(string name, string signature, string connector) { }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class StringDefAttribute : Attribute
    {
        public string Type { get; set; }
        public string[] Fields { get; set; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public struct JValue
    {
        public JValue(bool value) { }
        public JValue(int value) { }
        public JValue(IntPtr value) { }
        public JValue(IJavaObject value) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Here the delegate comes back unchanged, unlike Mono.Android, which wraps it so that a
        /// managed exception thrown inside it is passed back to Java instead of crossing the native
        /// boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class TypeManager
    {
        /// <summary>
        /// The packages and lookups are dropped in this stub, unlike Mono.Android, which keeps them
        /// to map Java type names to managed types.
        /// </summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        // A mapping entry reads "java/name:Managed.Type.Name".
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
                if (m.StartsWith(javaType + ":", StringComparison.Ordinal))
                    return m.Substring(javaType.Length + 1);
            return null;
        }
    }

    public static unsafe class JNIEnv
    {
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static IntPtr NewGlobalRef(IntPtr jobject) => IntPtr.Zero;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static IntPtr NewString(string text) => IntPtr.Zero;
        /// <summary>
        /// This stub gives null for any handle, unlike Mono.Android, which returns the text of the
        /// Java string and gives null only for a zero handle.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => IntPtr.Zero;
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;
        public static string GetClassNameFromInstance(IntPtr jobject) => null;
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
    }

    public class JavaList : Java.Lang.Object
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IList items) => IntPtr.Zero;
    }

    public class JavaList<T> : JavaList
    {
        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IList<T> items) => IntPtr.Zero;
    }

    public class JavaSet<T> : Java.Lang.Object
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaCollection : Java.Lang.Object
    {
        public static ICollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection items) => IntPtr.Zero;
    }

    public class JavaCollection<T> : JavaCollection
    {
        public static new ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaDictionary<K, V> : Java.Lang.Object
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => IntPtr.Zero;
    }

    public class JavaArray<T> : Java.Lang.Object
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IList<T> value) => IntPtr.Zero;
    }

    public class InputStreamInvoker : Stream
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => 0;
        public override long Position { get; set; }
        public override void Flush() { }
        /// <summary>
        /// A read returns 0 in this stub, so every stream looks empty, unlike Mono.Android, which
        /// reads from the wrapped Java stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) => 0;
        public override long Seek(long offset, SeekOrigin origin) => 0;
        public override void SetLength(long value) { }
        public override void Write(byte[] buffer, int offset, int count) { }
    }

    /// <summary>
    /// In this stub it derives from InputStreamInvoker, unlike Mono.Android, where it derives from
    /// Stream directly.
    /// </summary>
    public class OutputStreamInvoker : InputStreamInvoker
    {
        public static new Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
    }

    public class InputStreamAdapter : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(Stream value) => IntPtr.Zero;
    }

    public class OutputStreamAdapter : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(Stream value) => IntPtr.Zero;
    }
}

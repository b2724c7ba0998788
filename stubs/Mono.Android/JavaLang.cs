// Stand-in for the java.lang, java.util, java.io, java.net, java.math and java.nio bindings in
// Mono.Android (the .NET Android runtime, which can't run here: no JVM). A peer holds a null handle;
// calls return the default value and do nothing. Most types are names only, as the callers use them.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object() { }
        /// <summary>
        /// In this stub the transfer argument is ignored and the handle is kept exactly as given,
        /// unlike Mono.Android, which turns it into a global reference and releases the local one
        /// when the ownership says so.
        /// </summary>
        public Object(IntPtr handle, JniHandleOwnership transfer) => Handle = handle;

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) => Handle = value;

        // No Java object exists behind a handle here, so there is no peer to find.
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) => Handle = IntPtr.Zero;

        public static implicit operator Object(string value) => value == null ? null : new String(value);
    }

    public sealed class String : Object
    {
        readonly string value;
        public String(string value) => this.value = value;
        public override string ToString() => value;
    }

    // The runtime's Throwable is a System.Exception that is also a Java peer.
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable() { }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) => Handle = handle;

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) => Handle = value;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) => Handle = IntPtr.Zero;
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public abstract class Number : Object
    {
        protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public sealed class Class : Object { }
    public abstract class ClassLoader : Object { }
    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) => this.value = value;
        public bool BooleanValue() => value;
        public override string ToString() => value ? "true" : "false";
    }
    /// <summary>
    /// Each of these number types has only a private constructor here, so none can be created or
    /// read, unlike Mono.Android, where each has a public constructor from its value and getters
    /// such as IntValue.
    /// </summary>
    public sealed class Integer : Number { Integer() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { } }
    public sealed class Long : Number { Long() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { } }
    public sealed class Short : Number { Short() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { } }
    public sealed class Float : Number { Float() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { } }
    public sealed class Double : Number { Double() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { } }
    public class Thread : Object { }
    public sealed class StackTraceElement : Object { }
    public sealed class StringBuilder : Object { }
    public sealed class StringBuffer : Object { }
    public interface IIterable : IJavaObject, IJavaPeerable { }
}

namespace Java.Lang.Reflect
{
    public interface IType : IJavaObject, IJavaPeerable { }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object { }
    public interface IIterator : IJavaObject, IJavaPeerable { }
    public interface IMapEntry : IJavaObject, IJavaPeerable { }
    public class LinkedHashMap : Java.Lang.Object { }
    public class LinkedHashSet : Java.Lang.Object { }
    public sealed class UUID : Java.Lang.Object { }
}

namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object { }
}

namespace Java.IO
{
    public class File : Java.Lang.Object { }
    public abstract class Writer : Java.Lang.Object { }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Net
{
    public sealed class URI : Java.Lang.Object { }
    public class InetAddress : Java.Lang.Object { }
}

namespace Java.Math
{
    public class BigDecimal : Java.Lang.Number { BigDecimal() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { } }
}

namespace Java.Nio
{
    public abstract class Buffer : Java.Lang.Object { }
}

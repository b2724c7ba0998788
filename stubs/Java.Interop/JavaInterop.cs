// Stand-in for Java.Interop, the JNI layer of the .NET Android runtime, which can't run here (no JVM):
// the types and members that the binding parts 001, 002 and 004 call. References are null handles and
// every call returns the default value and does nothing.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        /// <summary>
        /// The type parameter names are dropped here, while Java.Interop's attribute keeps them in
        /// its TypeParameters property.
        /// </summary>
        public JavaTypeParametersAttribute(string[] typeParameters) { }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) => Handle = handle;
        public IntPtr Handle { get; }
    }

    public sealed class JniType
    {
        /// <summary>
        /// Any name is accepted and only stored here; Java.Interop's JniType looks the class up
        /// through JNI and fails when the class can't be found.
        /// </summary>
        public JniType(string name) => Name = name;
        public string Name { get; }
        public JniObjectReference PeerReference => default;
    }

    public struct JniArgumentValue
    {
        /// <summary>
        /// Each constructor ignores its value, so no argument reaches any call; Java.Interop's
        /// struct stores the value for the JNI call.
        /// </summary>
        public JniArgumentValue(bool value) { }
        public JniArgumentValue(int value) { }
        public JniArgumentValue(long value) { }
        public JniArgumentValue(float value) { }
        public JniArgumentValue(double value) { }
        public JniArgumentValue(IntPtr value) { }
        public JniArgumentValue(IJavaPeerable value) { }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields();
        }

        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public sbyte InvokeNonvirtualSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
        }

        public sealed unsafe class JniStaticMethods
        {
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public short InvokeInt16Method(string encodedMember, JniArgumentValue* parameters) => default;
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => default;
            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => default;
            public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public double InvokeDoubleMethod(string encodedMember, JniArgumentValue* parameters) => default;
        }

        public sealed class JniInstanceFields
        {
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => default;
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
            public void SetValue(string encodedMember, IJavaPeerable self, int value) { }
        }

        public sealed class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedMember) => default;
        }
    }
}

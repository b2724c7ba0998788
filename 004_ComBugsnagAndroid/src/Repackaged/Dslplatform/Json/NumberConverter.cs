/*
 * Exposes a Java number-conversion class to managed code through JNI. Each static property reads
 * one static field of that Java class, and each static method forwards its arguments to the Java
 * static method with the same registered name and signature. A single shared JniPeerMembers table,
 * _members, resolves fields, methods and constructors by a "name.descriptor" key, so every member
 * depends on its key string matching the Java declaration exactly. Deserialize methods pass a
 * JsonReader handle and convert the Java result into a managed primitive, array, list or wrapper.
 * Serialize methods pass a value plus a JsonWriter handle and return nothing.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json
{
    /// <summary>
    /// Register ties this managed type to the Java class path. DoNotGenerateAcw = true means the
    /// build generates no Java callable wrapper for it, because the named Java class is used
    /// directly. The class is abstract, so instances come only from managed subclasses or from
    /// wrapping a Java object that already exists.
    /// </summary>
    [Register("com/bugsnag/android/repackaged/dslplatform/json/NumberConverter", DoNotGenerateAcw = true)]
    public abstract class NumberConverter : Java.Lang.Object
    {
        /// <summary>
        /// Every member below goes through this table. It looks things up by name plus JNI type
        /// descriptor: "INT_ZERO.Ljava/lang/Integer;", for example, is the field INT_ZERO of type
        /// java.lang.Integer. Because the table is static and readonly, all instances and
        /// subclasses resolve against the same Java class.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/bugsnag/android/repackaged/dslplatform/json/NumberConverter", typeof(NumberConverter));

        /// <summary>
        /// The Register name is the Java field name. The getter pairs it with the descriptor of
        /// JsonReader's nested ReadObject type, where "$" marks the nested type.
        /// </summary>
        [Register("DecimalReader")]
        public static JsonReader.IReadObject DecimalReader
        {
            // The field read yields a local JNI reference, and GetObject with TransferLocalRef
            // hands it to the returned wrapper, so this getter frees nothing. The field is looked
            // up on every access and nothing is cached here, so each read reflects the Java
            // field's current value.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("DecimalReader.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Same pattern as DecimalReader, but the field is typed as JsonWriter's nested WriteObject
        /// interface.
        /// </summary>
        [Register("DecimalWriter")]
        public static JsonWriter.IWriteObject DecimalWriter
        {
            // If a descriptor names the wrong nested type, the field lookup fails at run time, not
            // at compile time. The string must therefore match the Java field's declared type
            // exactly.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("DecimalWriter.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field DOUBLE_ARRAY_READER, exposed under a PascalCase managed name. Only the
        /// Register value and the string in the getter must match Java.
        /// </summary>
        [Register("DOUBLE_ARRAY_READER")]
        public static JsonReader.IReadObject DoubleArrayReader
        {
            // Each access resolves the field anew and returns a wrapper for the ReadObject object
            // held in the field.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("DOUBLE_ARRAY_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Writer counterpart of DoubleArrayReader, read from DOUBLE_ARRAY_WRITER.
        /// </summary>
        [Register("DOUBLE_ARRAY_WRITER")]
        public static JsonWriter.IWriteObject DoubleArrayWriter
        {
            // The object comes back as a JsonWriter.IWriteObject wrapper; ownership of the local
            // reference passes to that wrapper.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("DOUBLE_ARRAY_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// "[D" in the getter is the JNI descriptor for a primitive double array, which maps to
        /// IList&lt;double&gt; here rather than double[].
        /// </summary>
        [Register("DOUBLE_EMPTY_ARRAY")]
        public static IList<double> DoubleEmptyArray
        {
            // JavaArray<double>.FromJniHandle turns the returned array reference into an
            // IList<double> and takes over the local reference through TransferLocalRef.
            get { return JavaArray<double>.FromJniHandle(_members.StaticFields.GetObjectValue("DOUBLE_EMPTY_ARRAY.[D").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field DOUBLE_READER, typed as JsonReader's ReadObject interface.
        /// </summary>
        [Register("DOUBLE_READER")]
        public static JsonReader.IReadObject DoubleReader
        {
            // Read on every access; no value is kept in this class between reads.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("DOUBLE_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field DOUBLE_WRITER, typed as JsonWriter's WriteObject interface.
        /// </summary>
        [Register("DOUBLE_WRITER")]
        public static JsonWriter.IWriteObject DoubleWriter
        {
            // The returned wrapper owns the local reference produced by the field read.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("DOUBLE_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// The field type is java.lang.Double, so the result is a boxed Java Double wrapper, not a
        /// CLR double.
        /// </summary>
        [Register("DOUBLE_ZERO")]
        public static Java.Lang.Double DoubleZero
        {
            // GetObject<Java.Lang.Double> wraps the object the field holds. Reading the number
            // needs a call on that wrapper, such as DoubleValue().
            get { return Java.Lang.Object.GetObject<Java.Lang.Double>(_members.StaticFields.GetObjectValue("DOUBLE_ZERO.Ljava/lang/Double;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field FLOAT_ARRAY_READER; same lookup pattern as the double array reader.
        /// </summary>
        [Register("FLOAT_ARRAY_READER")]
        public static JsonReader.IReadObject FloatArrayReader
        {
            // Typed as JsonReader.IReadObject; a descriptor mismatch shows up only when the getter
            // runs.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("FLOAT_ARRAY_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field FLOAT_ARRAY_WRITER, the writer paired with FloatArrayReader.
        /// </summary>
        [Register("FLOAT_ARRAY_WRITER")]
        public static JsonWriter.IWriteObject FloatArrayWriter
        {
            // Wraps the WriteObject stored in the Java field and takes over its local reference.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("FLOAT_ARRAY_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// "[F" is the JNI descriptor for a primitive float array; JNI float corresponds to .NET
        /// float (Single).
        /// </summary>
        [Register("FLOAT_EMPTY_ARRAY")]
        public static IList<float> FloatEmptyArray
        {
            // FromJniHandle wraps the returned float array reference as IList<float>, again taking
            // ownership of the local reference.
            get { return JavaArray<float>.FromJniHandle(_members.StaticFields.GetObjectValue("FLOAT_EMPTY_ARRAY.[F").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field FLOAT_READER.
        /// </summary>
        [Register("FLOAT_READER")]
        public static JsonReader.IReadObject FloatReader
        {
            // Fetched through _members on each access, like every other static field getter in
            // this class.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("FLOAT_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field FLOAT_WRITER.
        /// </summary>
        [Register("FLOAT_WRITER")]
        public static JsonWriter.IWriteObject FloatWriter
        {
            // Ownership of the local reference passes to the returned wrapper through
            // TransferLocalRef.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("FLOAT_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Boxed java.lang.Float held in FLOAT_ZERO.
        /// </summary>
        [Register("FLOAT_ZERO")]
        public static Java.Lang.Float FloatZero
        {
            // Returns a Java.Lang.Float wrapper; FloatValue() on it gives the primitive.
            get { return Java.Lang.Object.GetObject<Java.Lang.Float>(_members.StaticFields.GetObjectValue("FLOAT_ZERO.Ljava/lang/Float;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field INT_ARRAY_READER.
        /// </summary>
        [Register("INT_ARRAY_READER")]
        public static JsonReader.IReadObject IntArrayReader
        {
            // Read as a JsonReader.IReadObject each time the property is accessed.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("INT_ARRAY_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field INT_ARRAY_WRITER.
        /// </summary>
        [Register("INT_ARRAY_WRITER")]
        public static JsonWriter.IWriteObject IntArrayWriter
        {
            // Read as a JsonWriter.IWriteObject each time the property is accessed.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("INT_ARRAY_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// "[I" is the JNI descriptor for a primitive int array.
        /// </summary>
        [Register("INT_EMPTY_ARRAY")]
        public static IList<int> IntEmptyArray
        {
            // The int array reference becomes an IList<int> through JavaArray<int>.FromJniHandle.
            get { return JavaArray<int>.FromJniHandle(_members.StaticFields.GetObjectValue("INT_EMPTY_ARRAY.[I").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field INT_READER.
        /// </summary>
        [Register("INT_READER")]
        public static JsonReader.IReadObject IntReader
        {
            // Same field-read-and-wrap sequence as the other reader properties.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("INT_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field INT_WRITER.
        /// </summary>
        [Register("INT_WRITER")]
        public static JsonWriter.IWriteObject IntWriter
        {
            // Same field-read-and-wrap sequence as the other writer properties.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("INT_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Boxed java.lang.Integer from INT_ZERO, typed as Java.Lang.Integer.
        /// </summary>
        [Register("INT_ZERO")]
        public static Java.Lang.Integer IntZero
        {
            // "Ljava/lang/Integer;" is the object descriptor: L, the class path with slashes, then
            // a semicolon.
            get { return Java.Lang.Object.GetObject<Java.Lang.Integer>(_members.StaticFields.GetObjectValue("INT_ZERO.Ljava/lang/Integer;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field LONG_ARRAY_READER.
        /// </summary>
        [Register("LONG_ARRAY_READER")]
        public static JsonReader.IReadObject LongArrayReader
        {
            // Returned as a JsonReader.IReadObject wrapper that owns its local reference.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("LONG_ARRAY_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field LONG_ARRAY_WRITER.
        /// </summary>
        [Register("LONG_ARRAY_WRITER")]
        public static JsonWriter.IWriteObject LongArrayWriter
        {
            // Returned as a JsonWriter.IWriteObject wrapper that owns its local reference.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("LONG_ARRAY_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// "[J" is the JNI descriptor for a primitive long array; J is the JNI letter for long.
        /// </summary>
        [Register("LONG_EMPTY_ARRAY")]
        public static IList<long> LongEmptyArray
        {
            // Wrapped as IList<long> by JavaArray<long>.FromJniHandle.
            get { return JavaArray<long>.FromJniHandle(_members.StaticFields.GetObjectValue("LONG_EMPTY_ARRAY.[J").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field LONG_READER.
        /// </summary>
        [Register("LONG_READER")]
        public static JsonReader.IReadObject LongReader
        {
            // Looked up by "LONG_READER" plus the ReadObject descriptor on every access.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("LONG_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field LONG_WRITER.
        /// </summary>
        [Register("LONG_WRITER")]
        public static JsonWriter.IWriteObject LongWriter
        {
            // Looked up by "LONG_WRITER" plus the WriteObject descriptor on every access.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("LONG_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Boxed java.lang.Long from LONG_ZERO.
        /// </summary>
        [Register("LONG_ZERO")]
        public static Java.Lang.Long LongZero
        {
            // Returned as a Java.Lang.Long wrapper; LongValue() gives the primitive.
            get { return Java.Lang.Object.GetObject<Java.Lang.Long>(_members.StaticFields.GetObjectValue("LONG_ZERO.Ljava/lang/Long;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field NULLABLE_DOUBLE_READER, a separate ReadObject from DOUBLE_READER.
        /// </summary>
        [Register("NULLABLE_DOUBLE_READER")]
        public static JsonReader.IReadObject NullableDoubleReader
        {
            // Wrapped as JsonReader.IReadObject; the descriptor is the same as DOUBLE_READER's, so
            // only the field name tells them apart.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("NULLABLE_DOUBLE_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field NULLABLE_FLOAT_READER.
        /// </summary>
        [Register("NULLABLE_FLOAT_READER")]
        public static JsonReader.IReadObject NullableFloatReader
        {
            // Same descriptor as FLOAT_READER, read from a different field.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("NULLABLE_FLOAT_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field NULLABLE_INT_READER.
        /// </summary>
        [Register("NULLABLE_INT_READER")]
        public static JsonReader.IReadObject NullableIntReader
        {
            // Same descriptor as INT_READER, read from a different field.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("NULLABLE_INT_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field NULLABLE_LONG_READER.
        /// </summary>
        [Register("NULLABLE_LONG_READER")]
        public static JsonReader.IReadObject NullableLongReader
        {
            // Same descriptor as LONG_READER, read from a different field.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("NULLABLE_LONG_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field NULLABLE_SHORT_READER.
        /// </summary>
        [Register("NULLABLE_SHORT_READER")]
        public static JsonReader.IReadObject NullableShortReader
        {
            // Same descriptor as SHORT_READER, read from a different field.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("NULLABLE_SHORT_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field SHORT_ARRAY_READER.
        /// </summary>
        [Register("SHORT_ARRAY_READER")]
        public static JsonReader.IReadObject ShortArrayReader
        {
            // Wrapped as JsonReader.IReadObject with ownership of the local reference.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("SHORT_ARRAY_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field SHORT_ARRAY_WRITER.
        /// </summary>
        [Register("SHORT_ARRAY_WRITER")]
        public static JsonWriter.IWriteObject ShortArrayWriter
        {
            // Wrapped as JsonWriter.IWriteObject with ownership of the local reference.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("SHORT_ARRAY_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// "[S" is the JNI descriptor for a primitive short array.
        /// </summary>
        [Register("SHORT_EMPTY_ARRAY")]
        public static IList<short> ShortEmptyArray
        {
            // JavaArray<short>.FromJniHandle exposes the short array reference as IList<short>.
            get { return JavaArray<short>.FromJniHandle(_members.StaticFields.GetObjectValue("SHORT_EMPTY_ARRAY.[S").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field SHORT_READER.
        /// </summary>
        [Register("SHORT_READER")]
        public static JsonReader.IReadObject ShortReader
        {
            // Resolved and wrapped on every access, like the other reader fields.
            get { return Java.Lang.Object.GetObject<JsonReader.IReadObject>(_members.StaticFields.GetObjectValue("SHORT_READER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader$ReadObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Java field SHORT_WRITER.
        /// </summary>
        [Register("SHORT_WRITER")]
        public static JsonWriter.IWriteObject ShortWriter
        {
            // Resolved and wrapped on every access, like the other writer fields.
            get { return Java.Lang.Object.GetObject<JsonWriter.IWriteObject>(_members.StaticFields.GetObjectValue("SHORT_WRITER.Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter$WriteObject;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Boxed java.lang.Short from SHORT_ZERO.
        /// </summary>
        [Register("SHORT_ZERO")]
        public static Java.Lang.Short ShortZero
        {
            // Returned as a Java.Lang.Short wrapper.
            get { return Java.Lang.Object.GetObject<Java.Lang.Short>(_members.StaticFields.GetObjectValue("SHORT_ZERO.Ljava/lang/Short;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// The JNI class reference held by _members, exposed inside the assembly so other wrappers
        /// can pass this Java class to JNI calls. It belongs to _members, so callers should not
        /// delete it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The runtime base class reads this to find the lookup table for this type. Returning the
        /// shared static table means instance-level lookups resolve against the same Java class as
        /// the static members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the runtime base class which Java class and
        /// managed type this wrapper level stands for. The base uses that pair when deciding how to
        /// dispatch calls on instances whose runtime type is a subclass.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // The same class handle that class_ref returns, taken from _members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type registered in _members, which is NumberConverter itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists, such as a reference returned from JNI. The
        /// transfer argument decides whether the new wrapper takes over javaReference or leaves its
        /// lifetime to the caller.
        /// </summary>
        protected NumberConverter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Register maps this constructor to the Java no-argument constructor, whose descriptor is
        /// "()V".
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe NumberConverter() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means the base has already bound this managed object to a Java
            // instance. That happens when the Java side created the object and activated its
            // managed peer. Creating a second Java object would leave two instances for one peer,
            // so the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass get an instance of its own Java
            // counterpart instead of this abstract class. The null argument list matches the empty
            // "()V" signature.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is attached before FinishCreateInstance, so the managed object is already
            // bound when construction completes. TransferLocalRef gives SetHandle ownership of the
            // local reference from StartCreateInstance.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            // Finishes the creation begun by StartCreateInstance; calling it without that first
            // step would have no instance to complete.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// The descriptor says the Java method takes one JsonReader and returns
        /// java.math.BigDecimal.
        /// </summary>
        [Register("deserializeDecimal", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/math/BigDecimal;", "")]
        public static unsafe Java.Math.BigDecimal DeserializeDecimal(JsonReader reader)
        {
            try
            {
                // The argument block lives on the stack for this call only, so it needs no
                // freeing; one slot matches the single Java parameter.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null reader is sent as a zero handle, which Java receives as null. How that is
                // handled is up to the Java method.
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // InvokeObjectMethod returns a local reference to the BigDecimal, or a null
                // reference if Java returned null.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeDecimal.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/math/BigDecimal;", args);
                // GetObject wraps the result as Java.Math.BigDecimal and takes over the local
                // reference.
                return Java.Lang.Object.GetObject<Java.Math.BigDecimal>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the reader wrapper reachable until Java has returned. Without this, the GC
                // could collect the wrapper right after its Handle was read and release the Java
                // reference while Java is still using it.
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// This overload returns the result: the descriptor ends in java.util.ArrayList, which
        /// becomes an IList of BigDecimal wrappers.
        /// </summary>
        [Register("deserializeDecimalCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Math.BigDecimal> DeserializeDecimalCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Reader handling matches DeserializeDecimal: null becomes a Java null.
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeDecimalCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // JavaList<T>.FromJniHandle presents the returned Java ArrayList as
                // IList<BigDecimal> and takes over its local reference.
                return JavaList<Java.Math.BigDecimal>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the reader needs to be kept alive; the returned list already owns its
                // reference.
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// This overload fills a caller-supplied collection instead of returning one. The
        /// descriptor shows a java.util.Collection argument and a void return.
        /// </summary>
        [Register("deserializeDecimalCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeDecimalCollection(JsonReader reader, ICollection<Java.Math.BigDecimal> res)
        {
            // Converts res to a local JNI reference before the try block. If this conversion
            // throws, the finally block never runs, and there is nothing to delete yet.
            IntPtr nativeRes = JavaCollection<Java.Math.BigDecimal>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // The second slot carries the collection reference produced above. A null res is
                // passed to Java as whatever handle ToLocalJniHandle produced for it.
                args[1] = new JniArgumentValue(nativeRes);
                // InvokeVoidMethod is used because Java returns nothing; any results land in the
                // passed collection.
                _members.StaticMethods.InvokeVoidMethod("deserializeDecimalCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Releases the local reference created for res. Local references take slots in a
                // limited JNI table, so calling this overload in a loop without the delete could
                // exhaust it.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                // Keeps the managed collection reachable until the call has finished with its
                // reference.
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Same shape as the returning decimal collection overload, but calls the Java method
        /// deserializeDecimalNullableCollection.
        /// </summary>
        [Register("deserializeDecimalNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Math.BigDecimal> DeserializeDecimalNullableCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeDecimalNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // The ArrayList is wrapped as IList<BigDecimal> and owns its local reference.
                return JavaList<Java.Math.BigDecimal>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant of the nullable decimal collection. Its local reference handling matches
        /// the non-nullable filling overload.
        /// </summary>
        [Register("deserializeDecimalNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeDecimalNullableCollection(JsonReader reader, ICollection<Java.Math.BigDecimal> res)
        {
            // Created outside the try block for the same reason as in the other filling overloads:
            // a failed conversion leaves nothing to release.
            IntPtr nativeRes = JavaCollection<Java.Math.BigDecimal>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                // The key string must match both the Java name and the two-parameter descriptor.
                // The one-parameter overload shares the name but has a different descriptor.
                _members.StaticMethods.InvokeVoidMethod("deserializeDecimalNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Freed after the Java call, whether or not the call threw.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Descriptor "(L...JsonReader;)D" means one JsonReader parameter and a primitive double
        /// result.
        /// </summary>
        [Register("deserializeDouble", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)D", "")]
        public static unsafe double DeserializeDouble(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // InvokeDoubleMethod returns the Java double directly as a CLR double, so there is
                // no reference to own or release.
                return _members.StaticMethods.InvokeDoubleMethod("deserializeDouble.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)D", args);
            }
            finally
            {
                // Even with a primitive result, the reader wrapper must stay alive until Java
                // returns.
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// The "[D" return descriptor means Java returns a primitive double array.
        /// </summary>
        [Register("deserializeDoubleArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[D", "")]
        public static unsafe double[] DeserializeDoubleArray(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // The array arrives as a local reference that GetArray takes over on the next
                // line.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeDoubleArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[D", args);
                // JNIEnv.GetArray builds a new managed double[] from the Java array and takes the
                // local reference. A Java array of 3 elements yields a double[] of length 3.
                return (double[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns the collection as IList&lt;Java.Lang.Double&gt;, so each element is a boxed Java
        /// Double wrapper, not a CLR double.
        /// </summary>
        [Register("deserializeDoubleCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Double> DeserializeDoubleCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeDoubleCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // The Java ArrayList is exposed as IList<Java.Lang.Double>; reading a number needs
                // DoubleValue() on each element.
                return JavaList<Java.Lang.Double>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant for doubles; res holds Java.Lang.Double wrappers, matching the element
        /// type of the Java collection.
        /// </summary>
        [Register("deserializeDoubleCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeDoubleCollection(JsonReader reader, ICollection<Java.Lang.Double> res)
        {
            // The collection reference is created before the try block and released in the finally
            // block below.
            IntPtr nativeRes = JavaCollection<Java.Lang.Double>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                // Void call; the parsed values are expected in the collection passed as the second
                // argument.
                _members.StaticMethods.InvokeVoidMethod("deserializeDoubleCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Deleted before the KeepAlive calls; the order between them does not matter,
                // since both run after the Java call has returned.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Returning variant of the nullable double collection, backed by
        /// deserializeDoubleNullableCollection.
        /// </summary>
        [Register("deserializeDoubleNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Double> DeserializeDoubleNullableCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeDoubleNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // Wrapped as IList<Java.Lang.Double>; the elements are Java object references, so
                // an element may be a Java null.
                return JavaList<Java.Lang.Double>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant of the nullable double collection.
        /// </summary>
        [Register("deserializeDoubleNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeDoubleNullableCollection(JsonReader reader, ICollection<Java.Lang.Double> res)
        {
            // Same conversion, try and delete pattern as every other filling overload.
            IntPtr nativeRes = JavaCollection<Java.Lang.Double>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                // Two-argument key: reader first, collection second, void return.
                _members.StaticMethods.InvokeVoidMethod("deserializeDoubleNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// "F" in the descriptor is the JNI float type, which maps to the .NET float (Single)
        /// returned here.
        /// </summary>
        [Register("deserializeFloat", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)F", "")]
        public static unsafe float DeserializeFloat(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // InvokeSingleMethod is the JNI float call, since JNI float and CLR Single are the
                // same 32-bit type.
                return _members.StaticMethods.InvokeSingleMethod("deserializeFloat.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)F", args);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// The "[F" return descriptor: a primitive float array comes back from Java.
        /// </summary>
        [Register("deserializeFloatArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[F", "")]
        public static unsafe float[] DeserializeFloatArray(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeFloatArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[F", args);
                // GetArray with typeof(float) produces a managed float[] and takes over the local
                // reference.
                return (float[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(float));
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns boxed Java Float wrappers in an IList view of the Java ArrayList.
        /// </summary>
        [Register("deserializeFloatCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Float> DeserializeFloatCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeFloatCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // The list wrapper owns the ArrayList's local reference from here on.
                return JavaList<Java.Lang.Float>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant for floats; res must contain Java.Lang.Float wrappers.
        /// </summary>
        [Register("deserializeFloatCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeFloatCollection(JsonReader reader, ICollection<Java.Lang.Float> res)
        {
            // Local reference for the collection, freed in the finally block.
            IntPtr nativeRes = JavaCollection<Java.Lang.Float>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                _members.StaticMethods.InvokeVoidMethod("deserializeFloatCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Released even if InvokeVoidMethod threw.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Returning variant of the nullable float collection.
        /// </summary>
        [Register("deserializeFloatNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Float> DeserializeFloatNullableCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeFloatNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // IList<Java.Lang.Float> over the returned ArrayList.
                return JavaList<Java.Lang.Float>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant of the nullable float collection.
        /// </summary>
        [Register("deserializeFloatNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeFloatNullableCollection(JsonReader reader, ICollection<Java.Lang.Float> res)
        {
            IntPtr nativeRes = JavaCollection<Java.Lang.Float>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                // The two-parameter descriptor selects this overload over the one that returns an
                // ArrayList.
                _members.StaticMethods.InvokeVoidMethod("deserializeFloatNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// "I" is the JNI int type, a 32-bit signed value that matches the CLR int.
        /// </summary>
        [Register("deserializeInt", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)I", "")]
        public static unsafe int DeserializeInt(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // InvokeInt32Method returns the primitive directly, with no reference to manage.
                return _members.StaticMethods.InvokeInt32Method("deserializeInt.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)I", args);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns a managed int[] built from the Java int array ("[I").
        /// </summary>
        [Register("deserializeIntArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[I", "")]
        public static unsafe int[] DeserializeIntArray(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeIntArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[I", args);
                // A fresh managed int[] is built from the Java array; the local reference passes
                // to GetArray through TransferLocalRef.
                return (int[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns boxed Java Integer wrappers in an IList over the Java ArrayList.
        /// </summary>
        [Register("deserializeIntCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Integer> DeserializeIntCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeIntCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // Elements are Java.Lang.Integer wrappers; IntValue() gives the primitive.
                return JavaList<Java.Lang.Integer>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant for ints; res holds Java.Lang.Integer wrappers.
        /// </summary>
        [Register("deserializeIntCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeIntCollection(JsonReader reader, ICollection<Java.Lang.Integer> res)
        {
            // Local reference created for the collection before the call.
            IntPtr nativeRes = JavaCollection<Java.Lang.Integer>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                _members.StaticMethods.InvokeVoidMethod("deserializeIntCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Released once the Java call is over, on both the normal and the exception path.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Returning variant of the nullable int collection.
        /// </summary>
        [Register("deserializeIntNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Integer> DeserializeIntNullableCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeIntNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // The list wrapper takes the ArrayList's local reference.
                return JavaList<Java.Lang.Integer>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant of the nullable int collection.
        /// </summary>
        [Register("deserializeIntNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeIntNullableCollection(JsonReader reader, ICollection<Java.Lang.Integer> res)
        {
            IntPtr nativeRes = JavaCollection<Java.Lang.Integer>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                // Same key pattern as the other filling overloads, with
                // deserializeIntNullableCollection as the name.
                _members.StaticMethods.InvokeVoidMethod("deserializeIntNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// "J" is the JNI letter for long, the 64-bit signed type returned as a CLR long.
        /// </summary>
        [Register("deserializeLong", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)J", "")]
        public static unsafe long DeserializeLong(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // InvokeInt64Method returns the Java long directly.
                return _members.StaticMethods.InvokeInt64Method("deserializeLong.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)J", args);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns a managed long[] converted from the Java "[J" array.
        /// </summary>
        [Register("deserializeLongArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[J", "")]
        public static unsafe long[] DeserializeLongArray(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeLongArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[J", args);
                // GetArray with typeof(long) selects the long element conversion; a Java array of
                // length 0 gives an empty long[].
                return (long[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(long));
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns boxed Java Long wrappers in an IList over the Java ArrayList.
        /// </summary>
        [Register("deserializeLongCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Long> DeserializeLongCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeLongCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // Elements are Java.Lang.Long wrappers; LongValue() gives the primitive.
                return JavaList<Java.Lang.Long>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant for longs; res holds Java.Lang.Long wrappers.
        /// </summary>
        [Register("deserializeLongCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeLongCollection(JsonReader reader, ICollection<Java.Lang.Long> res)
        {
            // Local reference for res, released in the finally block.
            IntPtr nativeRes = JavaCollection<Java.Lang.Long>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                _members.StaticMethods.InvokeVoidMethod("deserializeLongCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Deleting here keeps the JNI local reference table from growing with repeated
                // calls.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Returning variant of the nullable long collection.
        /// </summary>
        [Register("deserializeLongNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Long> DeserializeLongNullableCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeLongNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // Wrapped as IList<Java.Lang.Long> with ownership of the local reference.
                return JavaList<Java.Lang.Long>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant of the nullable long collection.
        /// </summary>
        [Register("deserializeLongNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeLongNullableCollection(JsonReader reader, ICollection<Java.Lang.Long> res)
        {
            IntPtr nativeRes = JavaCollection<Java.Lang.Long>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                // Void Java call; results go into the passed collection.
                _members.StaticMethods.InvokeVoidMethod("deserializeLongNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// The return type is java.lang.Number, the common base of the boxed numeric types and
        /// BigDecimal, so the concrete Java type is decided by the Java method.
        /// </summary>
        [Register("deserializeNumber", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Number;", "")]
        public static unsafe Java.Lang.Number DeserializeNumber(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeNumber.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/lang/Number;", args);
                // Wrapped as Java.Lang.Number. Call IntValue(), LongValue(), DoubleValue() and
                // similar on it, or test its runtime type, to work with the concrete value.
                return Java.Lang.Object.GetObject<Java.Lang.Number>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// "S" is the JNI short type, a 16-bit signed value returned as a CLR short.
        /// </summary>
        [Register("deserializeShort", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)S", "")]
        public static unsafe short DeserializeShort(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                // InvokeInt16Method returns the Java short directly.
                return _members.StaticMethods.InvokeInt16Method("deserializeShort.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)S", args);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Returns a managed short[] built from the Java "[S" array.
        /// </summary>
        [Register("deserializeShortArray", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[S", "")]
        public static unsafe short[] DeserializeShortArray(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeShortArray.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)[S", args);
                // GetArray with typeof(short) produces the short[] and takes the local reference.
                return (short[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(short));
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant for shorts; res holds Java.Lang.Short wrappers.
        /// </summary>
        [Register("deserializeShortCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeShortCollection(JsonReader reader, ICollection<Java.Lang.Short> res)
        {
            // Local reference for the collection, created before the try block so that a failed
            // conversion leaves nothing to free.
            IntPtr nativeRes = JavaCollection<Java.Lang.Short>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                _members.StaticMethods.InvokeVoidMethod("deserializeShortCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Freed after the call, whatever its outcome.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Returning variant of the nullable short collection.
        /// </summary>
        [Register("deserializeShortNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", "")]
        public static unsafe IList<Java.Lang.Short> DeserializeShortNullableCollection(JsonReader reader)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("deserializeShortNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;)Ljava/util/ArrayList;", args);
                // IList<Java.Lang.Short> over the returned ArrayList, owning its local reference.
                return JavaList<Java.Lang.Short>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(reader);
            }
        }

        /// <summary>
        /// Filling variant of the nullable short collection.
        /// </summary>
        [Register("deserializeShortNullableCollection", "(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", "")]
        public static unsafe void DeserializeShortNullableCollection(JsonReader reader, ICollection<Java.Lang.Short> res)
        {
            IntPtr nativeRes = JavaCollection<Java.Lang.Short>.ToLocalJniHandle(res);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(reader == null ? IntPtr.Zero : reader.Handle);
                args[1] = new JniArgumentValue(nativeRes);
                _members.StaticMethods.InvokeVoidMethod("deserializeShortNullableCollection.(Lcom/bugsnag/android/repackaged/dslplatform/json/JsonReader;Ljava/util/Collection;)V", args);
            }
            finally
            {
                // Released in the finally block like every other collection reference here.
                JNIEnv.DeleteLocalRef(nativeRes);
                GC.KeepAlive(reader);
                GC.KeepAlive(res);
            }
        }

        /// <summary>
        /// Descriptor "(DL...JsonWriter;)V": a primitive double, then a JsonWriter, with a void
        /// return.
        /// </summary>
        [Register("serialize", "(DLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(double value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // The double travels by value inside the argument slot, so it has no reference to
                // release or keep alive.
                args[0] = new JniArgumentValue(value);
                // A null writer is sent as a zero handle, so Java receives null.
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.(DLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Only the writer wrapper is an object, so it is the only argument kept alive.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Overload for double arrays, mapped to the Java method taking "[D".
        /// </summary>
        [Register("serialize", "([DLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(double[] value, JsonWriter sw)
        {
            // JNIEnv.NewArray creates a Java double array holding the managed elements. It is
            // created before the try block, so a failure here leaves nothing to free.
            IntPtr nativeValue = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeValue);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                // The Java method receives its own array, not the managed one, so it works on the
                // values copied in above.
                _members.StaticMethods.InvokeVoidMethod("serialize.([DLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // The copy-back and the delete run only for a non-null array; a null value skips
                // both.
                if (value != null)
                {
                    // Copies the Java array's contents back into value, so any change Java made to
                    // its elements shows up in the caller's array. If {1.5, 2.0} went in and Java
                    // left them unchanged, the same two values are written back.
                    JNIEnv.CopyArray(nativeValue, value);
                    // Releases the Java array's local reference after the copy-back, since the
                    // copy needs the reference.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
                // Keeps the managed array reachable until the copy-back is done.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Descriptor "(FL...JsonWriter;)V": a primitive float and a writer.
        /// </summary>
        [Register("serialize", "(FLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(float value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // The float is passed by value; JNI float matches the .NET Single.
                args[0] = new JniArgumentValue(value);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.(FLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Only sw needs KeepAlive, because the float is not an object.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Overload for float arrays, mapped to the Java method taking "[F".
        /// </summary>
        [Register("serialize", "([FLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(float[] value, JsonWriter sw)
        {
            // A new Java float array holding the managed values, released in the finally block.
            IntPtr nativeValue = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeValue);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.([FLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Skipped when value is null, so no copy-back or delete is attempted.
                if (value != null)
                {
                    // Writes the Java array's final contents back into the managed float[].
                    JNIEnv.CopyArray(nativeValue, value);
                    // The local reference is dropped only after the copy has read from it.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Descriptor "(IL...JsonWriter;)V": a primitive int and a writer.
        /// </summary>
        [Register("serialize", "(ILcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(int value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // The int goes directly into the argument slot by value.
                args[0] = new JniArgumentValue(value);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.(ILcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Keeps the writer wrapper alive through the Java call.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Overload for int arrays; the parameter is named values, but handling matches the other
        /// array overloads.
        /// </summary>
        [Register("serialize", "([ILcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(int[] values, JsonWriter sw)
        {
            // Java int array created from values before the try block.
            IntPtr nativeValues = JNIEnv.NewArray(values);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeValues);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.([ILcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Null values skips the copy-back and the release.
                if (values != null)
                {
                    // Copies the Java array back element by element into values; for a 4-element
                    // array, all 4 entries are rewritten from the Java side.
                    JNIEnv.CopyArray(nativeValues, values);
                    JNIEnv.DeleteLocalRef(nativeValues);
                }
                GC.KeepAlive(values);
                // values and sw both stay reachable until the finally block ends.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// BigDecimal is a Java object, so it is passed as a handle and can be null, unlike the
        /// primitive overloads.
        /// </summary>
        [Register("serialize", "(Ljava/math/BigDecimal;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(Java.Math.BigDecimal value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null value becomes a Java null.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.(Ljava/math/BigDecimal;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // The BigDecimal wrapper is kept alive as well, since Java reads it through its
                // handle.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Descriptor "(JL...JsonWriter;)V": a primitive long and a writer.
        /// </summary>
        [Register("serialize", "(JLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(long value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // The long is passed by value in the 64-bit slot.
                args[0] = new JniArgumentValue(value);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.(JLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Only the writer needs to be kept alive.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Overload for long arrays, mapped to the Java method taking "[J".
        /// </summary>
        [Register("serialize", "([JLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(long[] values, JsonWriter sw)
        {
            // Java long array created from values; released in the finally block when values is
            // not null.
            IntPtr nativeValues = JNIEnv.NewArray(values);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeValues);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.([JLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                if (values != null)
                {
                    // Copies the Java array's contents back into the managed long[] before the
                    // reference is deleted.
                    JNIEnv.CopyArray(nativeValues, values);
                    JNIEnv.DeleteLocalRef(nativeValues);
                }
                GC.KeepAlive(values);
                // Keeps the writer alive until every step above has finished.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Overload for short arrays, mapped to the Java method taking "[S".
        /// </summary>
        [Register("serialize", "([SLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void Serialize(short[] value, JsonWriter sw)
        {
            // Java short array created from value before the try block.
            IntPtr nativeValue = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeValue);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serialize.([SLcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                if (value != null)
                {
                    // Copies the Java array back into the managed short[], then the local
                    // reference is released.
                    JNIEnv.CopyArray(nativeValue, value);
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
                GC.KeepAlive(value);
                // Keeps the writer wrapper reachable to the end of the call.
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Takes a boxed java.lang.Double, so a null value can be passed as a Java null, which a
        /// primitive overload cannot express.
        /// </summary>
        [Register("serializeNullable", "(Ljava/lang/Double;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable(Java.Lang.Double value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null value becomes a zero handle; otherwise the wrapper's existing handle is
                // passed without creating a new reference.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serializeNullable.(Ljava/lang/Double;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Both wrappers are kept alive, because Java reads each through its handle during
                // the call.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Boxed java.lang.Float variant of SerializeNullable.
        /// </summary>
        [Register("serializeNullable", "(Ljava/lang/Float;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable(Java.Lang.Float value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // Null maps to a Java null; otherwise the wrapper's handle is passed.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serializeNullable.(Ljava/lang/Float;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // The value wrapper and the writer wrapper stay reachable until Java returns.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Boxed java.lang.Integer variant of SerializeNullable.
        /// </summary>
        [Register("serializeNullable", "(Ljava/lang/Integer;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable(Java.Lang.Integer value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null Integer reaches Java as null.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serializeNullable.(Ljava/lang/Integer;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Keeps both object arguments alive across the call.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// Boxed java.lang.Long variant of SerializeNullable.
        /// </summary>
        [Register("serializeNullable", "(Ljava/lang/Long;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable(Java.Lang.Long value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null Long reaches Java as null.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serializeNullable.(Ljava/lang/Long;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // Keeps both object arguments alive across the call.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }

        /// <summary>
        /// BigDecimal variant of SerializeNullable. It takes the same argument types as
        /// Serialize(BigDecimal, JsonWriter), but the key string selects the Java method
        /// serializeNullable.
        /// </summary>
        [Register("serializeNullable", "(Ljava/math/BigDecimal;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", "")]
        public static unsafe void SerializeNullable(Java.Math.BigDecimal value, JsonWriter sw)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // Null is passed through as a Java null, exactly as in Serialize(BigDecimal,
                // JsonWriter); only the Java method differs.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(sw == null ? IntPtr.Zero : sw.Handle);
                _members.StaticMethods.InvokeVoidMethod("serializeNullable.(Ljava/math/BigDecimal;Lcom/bugsnag/android/repackaged/dslplatform/json/JsonWriter;)V", args);
            }
            finally
            {
                // The BigDecimal and writer wrappers stay alive until the Java call has returned.
                GC.KeepAlive(value);
                GC.KeepAlive(sw);
            }
        }
    }
}

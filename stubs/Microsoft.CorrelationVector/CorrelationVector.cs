// Stand-in for Microsoft.CorrelationVector (not served by the registry): written from this project's callers.
// A correlation vector is a base id and a dotted counter, "base.N"; Increment raises N.
namespace Microsoft.CorrelationVector
{
    public sealed class CorrelationVector
    {
        private readonly string baseVector;
        private int extension;

        public CorrelationVector()
            : this(Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('='), 0)
        {
        }

        private CorrelationVector(string baseVector, int extension)
        {
            this.baseVector = baseVector;
            this.extension = extension;
        }

        public string Value => $"{baseVector}.{extension}";

        public string Increment()
        {
            Interlocked.Increment(ref extension);
            return Value;
        }

        public static CorrelationVector Parse(string correlationVector)
        {
            if (!string.IsNullOrEmpty(correlationVector))
            {
                int dot = correlationVector.LastIndexOf('.');
                if (dot > 0 && int.TryParse(correlationVector.Substring(dot + 1), out int extension) && extension >= 0)
                {
                    return new CorrelationVector(correlationVector.Substring(0, dot), extension);
                }
            }

            return new CorrelationVector();
        }

        public override string ToString() => Value;
    }
}

/*
 * Result types returned by the client calls: a success flag, result code and information text,
 * with a generic form that adds typed data.
 */
namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    public class DebtSnowballResult
    {
        public DebtSnowballResult(bool succeeded, int resultCode, string information) {
            Succeeded = succeeded;
            ResultCode = resultCode;
            Information = information;
        }

        public bool Succeeded { get; }

        /// <summary>
        /// Holds the HTTP status code of the response, or a negative code when the client detected
        /// the failure itself.
        /// </summary>
        public int ResultCode { get; }

        public string Information { get; }
    }

    public class DebtSnowballResult<T> : DebtSnowballResult
    {
        public DebtSnowballResult(bool succeeded, int resultCode, string information, T data) : base(succeeded, resultCode, information) {
            Data = data;
        }

        public DebtSnowballResult(bool succeeded, int resultCode, string information) : this(succeeded, resultCode, information, default(T)) {
        }

        public T Data { get; }
    }
}

/*
 * Extends BffClientResult with a typed payload. The data constructor always marks the result
 * successful with a null error. The Failure factories build unsuccessful results whose Data stays
 * null, one taking an error string and one storing the exception's ToString text.
 */
namespace EveryDollar.Shared.BffClient
{
    public class BffClientResult<T> : BffClientResult
        where T : class
    {
        public BffClientResult(bool isSuccessful, int statusCode, string error)
            : base(isSuccessful, statusCode, error)
        { }

        public BffClientResult(int statusCode, T data) : this(isSuccessful: true, statusCode, null)
        {
            Data = data;
        }
        public T Data { get; }


        public static BffClientResult<T> Failure(int statusCode, string error)
            => new BffClientResult<T>(false, statusCode, error);

        public static BffClientResult<T> Failure(int statusCode, Exception exception)
            => new BffClientResult<T>(false, statusCode, exception.ToString());
    }

}

/*
 * Negative client-side failure codes, which never overlap positive HTTP status codes.
 */
namespace Lorrivik.SelsaRa.User.Client
{
    public class UserServiceResultCodes
    {
        public const int UnexpectedRequestFailure = -1;
        public const int MissingResponseBody = -10;
        public const int MalformedResponseBody = -11;
    }
}

/*
 * Negative result codes this client reports when no HTTP status code applies.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client;

public static class BffServiceResultCodes
{
    public const int UnexpectedRequestFailure = -1;
    public const int MissingResponseBody = -10;
    public const int MalformedResponseBody = -11;
}

/*
 * Local result codes, all zero or negative. Zero covers both cancellation and no internet, so the
 * code alone cannot tell those two apart.
 */
namespace EveryDollar.Shared.BffClient;

public static class BffClientResultCodes
{
    public const int MalformedResponseBody = -11;
    public const int MissingResponseBody = -10;
    public const int UnexpectedRequestFailure = -1;
    public const int CancelledOrNoInternet = 0;
}

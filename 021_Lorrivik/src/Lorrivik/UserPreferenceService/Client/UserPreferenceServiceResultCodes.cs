/*
 * Negative StatusCode values for failures that have no HTTP status to report.
 */
namespace Lorrivik.UserPreferenceService.Client;

public static class UserPreferenceServiceResultCodes
{
    public const int UnexpectedRequestFailure = -1;
    public const int MissingResponseBody = -10;
    public const int MalformedResponseBody = -11;
}

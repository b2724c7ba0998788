/*
 * Message texts for failing to reach the remote servers or to parse their reply; both constants
 * carry identical wording.
 */
namespace SelsaRa.Common;

public static class UserFacingErrorConstants
{
    public const string ErrorCommunicatingWithRemote = "Sorry, we are having difficulty communicating with our servers.";
    public const string ErrorParsingRemoteResponse = "Sorry, we are having difficulty communicating with our servers.";
}

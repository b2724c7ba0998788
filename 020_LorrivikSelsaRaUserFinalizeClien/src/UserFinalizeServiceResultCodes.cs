namespace Lorrivik.SelsaRa.UserFinalize.Client
{
    /// <summary>
    /// Status codes for different error states. Each code appearing with a warning sign is an unique business code which can be searched across the SelsaRa ecosystem.
    /// </summary>
    public static class UserFinalizeServiceResultCodes
    {
        /// <summary>
        /// Returned if the request was unsuccessful for unknown reasons.
        /// </summary>
        public const int UnexpectedRequestFailure = -1;

        /// <summary>
        /// Returned if the Response body is missing. ⚠️.
        /// </summary>
        public const int MissingResponseBody = -10;

        /// <summary>
        /// Returned if the Response body is corrupted. ⚠️.
        /// </summary>
        public const int MalformedResponseBody = -11;
    }
}

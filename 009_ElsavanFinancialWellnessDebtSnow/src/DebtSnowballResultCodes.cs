namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    /// <summary>
    /// Defines result codes for the Debt Snowball API
    /// </summary>
    public static class DebtSnowballResultCodes
    {
        /// <summary>
        ///     Represents an unexpected failure with a request
        /// </summary>
        public const int UnexpectedRequestFailure = -1;

        /// <summary>
        ///     Represents a missing or malformed debt identifier (can be either in URL or request body)
        /// </summary>
        public const int BadOrMissingDebtId = -2;

        /// <summary>
        ///     Represents a missing or malformed snowball identifier (can be either in URL or request body
        /// </summary>
        public const int BadOrMissingSnowballId = -3;

        /// <summary>
        ///     Represents a response w/ no response body
        /// </summary>
        public const int MissingResponseBody = -10;

        /// <summary>
        ///     Represents a response with an unparseable response body
        /// </summary>
        public const int MalformedResponseBody = -11;
    }
}

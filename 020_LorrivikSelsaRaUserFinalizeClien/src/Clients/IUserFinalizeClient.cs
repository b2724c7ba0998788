namespace Lorrivik.SelsaRa.UserFinalize.Client.Clients
{
    using System.Threading;
    using System.Threading.Tasks;
    using global::Microsoft.CorrelationVector;
    using Lorrivik.SelsaRa.UserFinalize.Client.Contract;

    /// <summary>
    /// Interface for User Finalize Client.
    /// </summary>
    public interface IUserFinalizeClient
    {
        /// <summary>
        /// Finalizes the given access token.
        /// </summary>
        /// <param name="auth0AccessToken">The auth0 access token.</param>
        /// <param name="correlationVector">The correlation vector.</param>
        /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
        /// <returns>A result containing the finalize contract on success, or the failure details.</returns>
        Task<UserFinalizeServiceResult<FinalizeContract>> FinalizeAccessTokenAsync(string auth0AccessToken, CorrelationVector correlationVector, CancellationToken cancellationToken);
    }
}

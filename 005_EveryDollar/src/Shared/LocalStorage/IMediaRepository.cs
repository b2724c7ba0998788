using EveryDollar.Common;
using Microsoft.CorrelationVector;

namespace EveryDollar.Shared.LocalStorage;
/// <summary>
/// Responsible for retrieving media from remote.
/// </summary>
public interface IMediaRepository
{
    /// <summary>
    /// Errors come back in the RepositoryResult.
    /// </summary>
    Task<RepositoryResult<Stream>> GetMediaFromUriAsync(string mediaUri, CorrelationVector correlationVector, CancellationToken cancellationToken);
}

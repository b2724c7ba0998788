/*
 * Contract for fetching media by URI from a content delivery network, with correlation vector and
 * cancellation token, returning an ApiClientResult.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;

namespace EveryDollar.Clients.ContentDeliveryNetwork;

public interface IContentDeliveryNetworkClient
{
    Task<ApiClientResult> GetMediaFromCdnAsync(
        string mediaUri,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken);
}

using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.CorrelationVector;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using EveryDollar.Shared.Exceptions;
using EveryDollar.Clients.ContentDeliveryNetwork;
using EveryDollar.Clients.Exceptions;

namespace EveryDollar.Shared.LocalStorage
{
    /// <summary>
    /// This repository interacts with a remote content delivery system to retrieve
    /// media resources (eg. images). Media resources are also cached locally as
    /// they are received to increase performance by not having to make remote
    /// calls for previously loaded media assets
    /// </summary>
    public class MediaRepository : IMediaRepository
    {
        private readonly IContentDeliveryNetworkClient _cdnClient;
        private readonly IMediaCache _mediaCache;

        public MediaRepository(IContentDeliveryNetworkClient contentDeliveryNetworkClient, IMediaCache mediaCache)
        {
            _cdnClient = contentDeliveryNetworkClient;
            _mediaCache = mediaCache;
        }

        /// <summary>
        /// Gets a media asset (i.e. image) from our CDN
        /// </summary>
        /// <param name="mediaUri">
        /// The full path to the CDN
        /// </param>
        public async Task<RepositoryResult<Stream>> GetMediaFromUriAsync(
            string mediaUri,
            CorrelationVector correlationVector,
            CancellationToken cancellationToken)
        {
            // The URI itself is the cache key, so the same asset requested under a differently
            // written URI misses the cache and is downloaded again.
            var cachedContent = _mediaCache.GetMediaByKey(mediaUri);
            if (cachedContent is not null)
            {
                // Found locally, save the trip
                return new RepositoryResult<Stream>(200, cachedContent);
            }

            // Otherwise, we'll need to visit the CDN
            var cdnResult = await _cdnClient.GetMediaFromCdnAsync(mediaUri, correlationVector, cancellationToken);
            if (!cdnResult.Succeeded)
            {
                // Failed CDN requests are to be expected as we often dynamically build
                // the media path, even if the file doesn't exist. Therefore, we return a
                // RepositoryResult with success = false.
                var statusCode = (int)(cdnResult.RawResponse?.StatusCode ?? System.Net.HttpStatusCode.RequestTimeout);
                // Some exception must be present to wrap, so an empty HTTP exception stands in
                // when the client gave none.
                var error = cdnResult.Exception ?? new EveryDollarHttpException("Failed to load media", cdnResult.RawResponse?.StatusCode, $"{mediaUri}", null, correlationVector);
                return RepositoryResult<Stream>.Failure(statusCode, new MediaLoadingException($"Failed to load media from {mediaUri}", error));
            }

            // Otherwise the request was successful
            var rawContent = await cdnResult.RawResponse.Content.ReadAsStreamAsync(cancellationToken);

            // Cache the contents for future use
            var savedMedia = await _mediaCache.SaveMediaAsync(mediaUri, rawContent);

            // The stream returned is the one handed back by the cache rather than the raw response
            // stream, which has already been consumed by saving it.
            return new RepositoryResult<Stream>(
                (int)cdnResult.RawResponse.StatusCode,
                savedMedia);
        }
    }
}

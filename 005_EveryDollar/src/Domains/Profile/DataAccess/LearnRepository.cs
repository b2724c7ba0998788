/*
 * Combines a fixed list of learn videos with a locally stored list of completed asset IDs kept
 * under the key "CompletedLearnVideos". Reading sets each video's IsCompleted from that list.
 * Saving loads the list, appends one ID and writes it back under the same key.
 */
using System.Linq;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Profile.DataAccess
{
    using System;
    using System.Collections.Generic;
    using Lorrivik.Logging.Loggers.Mobile;

    public class LearnRepository : ILearnRepository
    {
        private readonly EveryDollar.Common.ILocalDataService localDataService;
        private ILearnVideoData learnData;

        public LearnRepository(ILearnVideoData learnVideoData, EveryDollar.Common.ILocalDataService localDataService)
        {
            this.learnData = learnVideoData;
            this.localDataService = localDataService;
        }

        public IEnumerable<LearnVideoProperties> GetLearnVideos()
        {
            var videos = learnData.LearnVideoProperties;

            // If the load fails or yields null, an empty array is used, so every video reads as
            // not completed.
            var completedVideoAssetIds = this.localDataService.TryLoad("CompletedLearnVideos", out IEnumerable<string>? resultsDocument) && resultsDocument != null
                ? resultsDocument
                : Array.Empty<string>();

            // Select is lazy, so IsCompleted is set only when the caller enumerates the result. It
            // is set on the very objects held by the video data, so a later enumeration overwrites
            // the earlier flags.
            return videos.Select(video =>
            {
                var currentIsCompleted = completedVideoAssetIds.Contains(video.AssetId);
                video.IsCompleted= currentIsCompleted;
                return video;
            });
        }

        public async Task SaveCompletedVideoAsync(string assetId)
        {
            var completedVideoAssetIds = this.localDataService.TryLoad("CompletedLearnVideos", out IEnumerable<string>? resultsDocument) && resultsDocument != null
                ? resultsDocument
                : Array.Empty<string>();

            // Append does not check for duplicates, so saving the same ID twice stores it twice.
            // Contains in GetLearnVideos still yields true either way.
            var newCheckedVideoAssetIds = completedVideoAssetIds.Append<string>(assetId);

            await this.localDataService.SaveAsync("CompletedLearnVideos", newCheckedVideoAssetIds);
        }
    }
}

/*
 * Lists learn videos synchronously and records a completed video by asset id.
 */
namespace EveryDollar.Domains.Profile.DataAccess;

public interface ILearnRepository
{
	IEnumerable<LearnVideoProperties> GetLearnVideos();
	Task SaveCompletedVideoAsync(string assetId);
}

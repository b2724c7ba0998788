// Stand-in for Plugin.StoreReview (not served by the registry): written from this project's caller
// (005 FeedbackPage). No store is at hand, so a review request shows nothing.
namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static IStoreReview Current { get; } = new StoreReviewImplementation();
    }

    public interface IStoreReview
    {
        Task RequestReview(bool testMode);
    }

    public class StoreReviewImplementation : IStoreReview
    {
        public Task RequestReview(bool testMode) => Task.CompletedTask;
    }
}

// Stand-in for the Plugin.StoreReview package, which no registry here serves: prints the store review page it would open.
using System;

namespace Plugin.StoreReview
{
    public sealed class StoreReviewImplementation
    {
        public void OpenStoreReviewPage(string appId) => Console.WriteLine("[StoreReview] open store review page for " + appId);
    }

    public static class CrossStoreReview
    {
        public static StoreReviewImplementation Current { get; } = new StoreReviewImplementation();
    }
}

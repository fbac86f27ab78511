/*
 * Covers store listing, review requests, a review-flow check and clearing all cookies.
 */
namespace LanveDor.Environment
{
    public interface IPlatformTasks
    {
        void ShowAppInStore();
        void RequestReview();
        bool ShouldRunRegularReviewFlow();
        void ClearAllCookies();
    }
}

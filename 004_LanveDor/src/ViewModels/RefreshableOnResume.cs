/*
 * Implemented by view models that refresh themselves when the app resumes.
 */
namespace LanveDor.ViewModels
{
  public interface IRefreshableOnResume
  {
    void RefreshOnResume();
  }
}

/*
 * Exposes the visibility and text of the branch-not-allowed title and subtitle, the button label,
 * and two support actions: contacting and calling.
 */
namespace LanveDor.Features
{
    public interface IStatusContactSupportFeature
    {
        bool BranchNotAllowedSubtitleVisible { get; }
        bool BranchNotAllowedTitleVisible { get; }
        string BranchNotAllowedTitleText { get; }
        string BranchNotAllowedSubtitleText { get; }
        string ButtonText { get; }

        void ContactSupportAction();

        void CallSupport();
    }
}

/*
 * Reports whether an Android list view shows its last adapter item with that item's bottom edge
 * inside the view's height.
 */
using Android.Widget;

namespace LanveDor.Droid.Extensions
{
    public static class AListViewExtensions
    {
        /// <summary>
        /// A null list gives false, but a list with a null adapter throws.
        /// </summary>
        public static bool HasScrolledToBottom(this AbsListView listView)
        {
            // ReSharper disable once PossibleNullReferenceException
            return listView != null
                && listView.LastVisiblePosition == listView.Adapter.Count - 1
                && listView.ChildCount > 0 && listView.GetChildAt(listView.ChildCount - 1).Bottom <= listView.Height;
        }
    }
}

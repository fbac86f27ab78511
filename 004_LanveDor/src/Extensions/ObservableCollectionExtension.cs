/*
 * Empties an ObservableCollection one item at a time from index 0, so each removal raises its own
 * Remove notification.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace LanveDor.Extensions
{
    public static class ObservableCollectionExtension
    {
        public static void ClearCollection<T>(this ObservableCollection<T> collection)
        {
            while (collection.Any())
            {
                collection.RemoveAt(0);
            }
        }
    }
}

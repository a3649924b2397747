namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides utility methods for working with collections, such as comparing and syncing collections.
    /// </summary>
    internal class CollectionUtils
    {
        /// <summary>
        /// Compares two lists.
        /// </summary>
        /// <param name="oldItems">The old list object.</param>
        /// <param name="newItems">The new list object.</param>
        /// <param name="addedItems">The added items.</param>
        /// <param name="removedItems">The removed items.</param>
        internal static void CompareLists(List<int> oldItems, List<int> newItems, out List<int>? addedItems, out List<int>? removedItems)
        {
            // Both outputs start as null; null here means "nothing to report" rather than an empty
            // list.
            addedItems = null;
            removedItems = null;
            // With only one list present, all of its items count as added or removed, copied into
            // a new list.
            if (oldItems == null && newItems == null) return;
            if (oldItems == null)
            {
                if (newItems != null)
                    addedItems = new List<int>(newItems);
            }
            else if (newItems == null)
                removedItems = new List<int>(oldItems);
            else
            {
                var oldList = oldItems;
                var newList = newItems;
                if (oldList != null && newList != null)
                {
                    // Contains makes this quadratic in list size, and duplicates are kept as they
                    // occur.
                    removedItems = oldList.Where(i => !newList.Contains(i)).ToList();
                    addedItems = newList.Where(i => !oldList.Contains(i)).ToList();
                }
            }
        }
    }
}

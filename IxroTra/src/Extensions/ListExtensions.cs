namespace IxroTra.Extensions;

/// <summary>
/// List helpers the view models call on their bound item lists.
/// </summary>
public static class ListExtensions
{
    /// <summary>
    /// Index of the first item that matches, or -1 when none does.
    /// </summary>
    public static int IndexOf<T>(this IList<T> list, Func<T, bool> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        if (list is null)
        {
            return -1;
        }

        for (var i = 0; i < list.Count; i++)
        {
            if (predicate(list[i]))
            {
                return i;
            }
        }

        return -1;
    }
}

/// <summary>
/// Adding several items to a bound collection.
/// </summary>
public static class ObservableCollectionExtensions
{
    /// <summary>
    /// Adds the items one by one, in order (each raises its own change notification).
    /// </summary>
    public static void AddRange<T>(this System.Collections.ObjectModel.ObservableCollection<T> collection, IEnumerable<T> items)
    {
        ArgumentNullException.ThrowIfNull(collection);
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            collection.Add(item);
        }
    }
}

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

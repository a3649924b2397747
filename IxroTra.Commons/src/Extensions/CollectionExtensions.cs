using System.Collections.ObjectModel;

namespace IxroTra.Commons.Extensions;

/// <summary>
/// Small helpers over collections that the services and view models share.
/// </summary>
public static class CollectionExtensions
{
    /// <summary>
    /// True for null and for a sequence with no elements.
    /// </summary>
    public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();

    /// <summary>
    /// The next element of the queue, or default when it is null or empty.
    /// </summary>
    public static T PeekIfNotEmpty<T>(this Queue<T> queue) => queue != null && queue.Count > 0 ? queue.Peek() : default;

    /// <summary>
    /// Removes and returns the next element of the queue, or default when it is null or empty.
    /// </summary>
    public static T DequeueIfNotEmpty<T>(this Queue<T> queue) => queue != null && queue.Count > 0 ? queue.Dequeue() : default;

    /// <summary>
    /// Runs the action on every element; the collection may not be changed by it.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source)
        {
            action(item);
        }
    }

    /// <summary>
    /// Splits the sequence into consecutive lists of at most chunkSize elements.
    /// </summary>
    public static IEnumerable<List<T>> ChunkBy<T>(this IEnumerable<T> source, int chunkSize)
    {
        if (chunkSize <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(chunkSize));
        }
        return source.Chunk(chunkSize).Select(chunk => chunk.ToList());
    }

    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        => source == null ? new ObservableCollection<T>() : new ObservableCollection<T>(source);
}

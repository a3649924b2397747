// Stand-in for CommunityToolkit.Maui.Core.Extensions' ToObservableCollection (the package is not served).
using System.Collections.ObjectModel;

namespace CommunityToolkit.Maui.Core.Extensions;

public static partial class ObservableCollectionExtensions
{
    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new ObservableCollection<T>(source);
    }
}

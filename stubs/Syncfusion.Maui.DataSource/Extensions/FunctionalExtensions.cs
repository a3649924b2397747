// Stand-in for Syncfusion.Maui.DataSource.Extensions' FunctionalExtensions (the package is not served):
// the helpers the app calls over untyped collections.
using System.Collections;

namespace Syncfusion.Maui.DataSource.Extensions;

public static partial class FunctionalExtensions
{
    /// <summary>The items of an untyped collection as a typed list; an item of another type throws InvalidCastException.</summary>
    public static List<T> ToList<T>(IEnumerable source)
    {
        var list = new List<T>();
        if (source == null)
            return list;
        foreach (var item in source)
            list.Add((T)item);
        return list;
    }
}

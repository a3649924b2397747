/*
 * Orders list groups by their boolean key, putting false groups before true ones.
 */
using Syncfusion.Maui.DataSource.Extensions;

namespace IxroTra.Helpers;
public class SfListViewGroupBooleanComparer : IComparer<GroupResult>
{
    public int Compare(GroupResult x, GroupResult y)
    {
        var first = (bool)x.Key;
        var second = (bool)y.Key;

        return first.CompareTo(second);
    }
}

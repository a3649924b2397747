/*
 * Orders list groups whose keys are date text, ascending or descending by SortDirection. Keys that
 * do not parse fall to the catch, where a "No Date" group goes first when ascending and last when
 * descending. Null keys compare as equal.
 */
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.DataSource.Extensions;

namespace IxroTra.Helpers;
public class SfListViewGroupDateComparer : IComparer<GroupResult>, ISortDirection
{
    #region Public Propeties

    /// <summary>
    /// Gets or sets the SortDirection value.
    /// </summary>
    public ListSortDirection SortDirection { get; set; }
    #endregion

    #region Helper Method to sort data
    /// <summary>
    /// To return the collection in either ascending order or descending order.
    /// </summary>
    /// <param name="x">Value x.</param>
    /// <param name="y">Value y.</param>
    /// <returns>Integer value.</returns>
    public int Compare(GroupResult x, GroupResult y)
    {
        try
        {
            if (x.Key != null && y.Key != null)
            {
                // For making groups sort date
                DateTime dateFirst = DateTime.Parse(x.Key?.ToString());
                DateTime dateSecond = DateTime.Parse(y.Key?.ToString());
                if (DateTime.Compare(dateFirst, dateSecond) > 0)
                {
                    // Here x is later, so it follows y when ascending and precedes it when
                    // descending.
                    return SortDirection == ListSortDirection.Ascending ? 1 : -1;
                }
                else if (DateTime.Compare(dateFirst, dateSecond) == -1)
                {
                    return SortDirection == ListSortDirection.Ascending ? -1 : 1;
                }
                else
                {
                    return 0;
                }
            }
            // A group with a null key stays in place relative to the other group.
            return 0;
        }
        catch (Exception)
        {
            // DateTime.Parse throws on text that is not a date, such as "No Date", which is how
            // this branch is reached.
            if (x.Key.ToString() == "No Date")
            {
                return SortDirection == ListSortDirection.Ascending ? -1 : 1;
            }
            else if (y.Key.ToString() == "No Date")
            {
                return SortDirection == ListSortDirection.Ascending ? 1 : -1;
            }
            else
            {
                return 0;
            }
        }
    }
    #endregion
}

namespace IxroTra.Models.Enums
{
    /// <summary>
    /// TodaysWork is the zero value, so default(DateFilterType) selects it. Daily and Today name
    /// TodaysWork, ByRange and Range name AllOpenWorkOrders; None means no date filter and Date a
    /// filter on chosen dates.
    /// </summary>
    public enum DateFilterType
    {
        TodaysWork, AllOpenWorkOrders, None, Date,
        Daily = TodaysWork, Today = TodaysWork, ByRange = AllOpenWorkOrders, Range = AllOpenWorkOrders
    }
}

namespace IxroTra.Models.Enums
{
    /// <summary>
    /// TodaysWork is the zero value, so default(DateFilterType) selects it.
    /// </summary>
    public enum DateFilterType { TodaysWork, AllOpenWorkOrders }
}

/*
 * Turns one work order into the display strings for a row in the history list. All values are
 * computed once in the constructor, so later changes to the work order do not update them.
 */
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

namespace IxroTra.Modules.History.ViewModels;

public class HistoryListItemCellViewModel : IDisposable
{
    public Guid Id { get; set; }
    public string SummaryNote { get; set; }
    public string WorkOrderCode { get; set; }
    public string StatusDescription { get; set; }
    public string LastWorked { get; set; }

    public Models.WorkOrder HistoryWorkOrder { get; set; }
    
    public HistoryListItemCellViewModel(Models.WorkOrder historyWorkOrder, string timeFormat)
    {
        // With a null work order, every property keeps its default: Id is an empty Guid and the
        // strings are null.
        if (historyWorkOrder != null)
        {
            HistoryWorkOrder = historyWorkOrder;
            Id = historyWorkOrder.Id;
            SummaryNote = string.IsNullOrEmpty(historyWorkOrder.SummaryNote) ? WorkOrderLocalization.NoSummaryPlaceHolder : historyWorkOrder.SummaryNote;
            WorkOrderCode = historyWorkOrder.WorkOrderCode;
            // A flag equal to "complete", ignoring case, is shown as is; for example, "COMPLETE"
            // shows "COMPLETE". Otherwise the status code description is used when Status exists,
            // and if it does not, the raw flag is used, which may be null or empty.
            StatusDescription = string.IsNullOrEmpty(historyWorkOrder.StatusFlag) == false &&
                                historyWorkOrder.StatusFlag.ToLower() == "complete"
                ? historyWorkOrder.StatusFlag
                : historyWorkOrder.Status != null
                    ? historyWorkOrder.Status.StatusCodeDescription
                    : historyWorkOrder.StatusFlag;
            // If LastWorked prints as an empty string, the placeholder is shown. Otherwise the
            // uppercased time is followed by the date with its day.
            LastWorked = string.IsNullOrEmpty(historyWorkOrder.LastWorked.ToString())
                ? HistoryLocalization.NoLastWorkedPlaceHolder
                : $"{string.Format(timeFormat, historyWorkOrder.LastWorked).ToUpper()} " +
                  $"{string.Format(HistoryLocalization.DateFormatWithDay, historyWorkOrder.LastWorked)}";
        }
    }
    public void Dispose()
    {
        // Clears the reference to the wrapped work order.
        HistoryWorkOrder = null;
    }
}

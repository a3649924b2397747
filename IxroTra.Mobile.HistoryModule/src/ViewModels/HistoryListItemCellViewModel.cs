/*
 * Flattens a work order into display strings for one history list cell, keeping the original order
 * on HistoryWorkOrder.
 */
using IxroTra.Models;
using IxroTra.Strings;
using System;

namespace IxroTra.Mobile.HistoryModule.ViewModels
{
    public class HistoryListItemCellViewModel
    {
        public Guid Id { get; set; }

        public string SummaryNote { get; set; }

        public string WorkOrderCode { get; set; }

        public string StatusDescription { get; set; }

        public string LastWorked { get; set; }

        public WorkOrder HistoryWorkOrder { get; set; }

        public HistoryListItemCellViewModel(WorkOrder historyWorkOrder, string timeFormat)
        {
            // With a null work order, every property keeps its default value.
            if (historyWorkOrder != null)
            {
                HistoryWorkOrder = historyWorkOrder;
                Id = historyWorkOrder.Id;
                SummaryNote = string.IsNullOrEmpty(historyWorkOrder.SummaryNote) ? WorkOrderLocalization.NoSummaryPlaceHolder : historyWorkOrder.SummaryNote;
                WorkOrderCode = historyWorkOrder.WorkOrderCode;
                // A flag that reads "complete" in any letter case is shown as is. Otherwise the
                // status object's description is used, falling back to the raw flag when there is
                // no status object.
                StatusDescription = !string.IsNullOrEmpty(historyWorkOrder.StatusFlag) && historyWorkOrder.StatusFlag.ToLower() == "complete" ? historyWorkOrder.StatusFlag :
                    historyWorkOrder.Status != null ? historyWorkOrder.Status.StatusCodeDescription : historyWorkOrder.StatusFlag;
                // An empty formatted value gets the placeholder. Otherwise the timeFormat result
                // and the day-format result are joined with one space.
                LastWorked = string.IsNullOrEmpty(historyWorkOrder.LastWorked.ToString()) ? HistoryLocalization.NoLastWorkedPlaceHolder : string.Format(timeFormat, historyWorkOrder.LastWorked) +
                    $" {string.Format(HistoryLocalization.DateFormatWithDay, historyWorkOrder.LastWorked)}";
            }
        }
    }
}

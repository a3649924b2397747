/*
 * Builds the display fields of one work order row in the new time record list from a WorkOrder and
 * a time format string. Job work orders take the header and map address from the job, and all
 * other work orders take them from the site. The schedule text comes from one chosen assignment:
 * the latest one scheduled on or before today, or else the earliest future one. WorkOrderComparer
 * picks its sort date the same way, so the time shown on a row is the one the list is ordered by.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Linq;

namespace IxroTra.Modules.Timekeeping.ViewModels
{
    public partial class CreateNewTimeRecordListItemCellViewModel : ObservableObject
    {
        [ObservableProperty]
        public string workOrderCode;

        [ObservableProperty]
        public string addressHeader;

        [ObservableProperty]
        public string mapAddress;

        [ObservableProperty]
        public string statusDescription;

        [ObservableProperty]
        public string workOrderScheduledDateTime;

        [ObservableProperty]
        public WorkOrder workOrder;


        public CreateNewTimeRecordListItemCellViewModel(WorkOrder workOrder, string dateTimeFormat)
        {
            this.WorkOrder = workOrder;
            WorkOrderCode = WorkOrder.WorkOrderCode;
            StatusDescription = WorkOrder.Status?.StatusCodeDescription;

            if (WorkOrder.JobWorkOrder)
            {
                AddressHeader = WorkOrder.Job?.JobDescription;
                // The address falls back to "" so the city suffix can be appended to it: address
                // "A" with CityAndState "B" gives "A, B", and an empty CityAndState leaves the
                // address unchanged.
                MapAddress = WorkOrder.Job?.Address ?? "";
                if (!string.IsNullOrEmpty(WorkOrder.Job?.CityAndState))
                {
                    MapAddress += ", " + WorkOrder.Job?.CityAndState;
                }
            }
            else
            {
                AddressHeader = WorkOrder.Site?.SiteName;
                MapAddress = WorkOrder.Site?.Address ?? "";
                if (!string.IsNullOrEmpty(WorkOrder.Site?.CityAndState))
                {
                    MapAddress += ", " + WorkOrder.Site?.CityAndState;
                }
            }

            DateTime currentDate = DateTime.Now;
            // The assignment's midnight date is compared with the current moment, so anything
            // scheduled today counts as past, even if it is later today. Descending order puts the
            // latest of these at index 0.
            var past = WorkOrder.Assignments
                .Where(a => a.ScheduledDateTime.Date <= currentDate) // Past and today
                .OrderByDescending(a => a.ScheduledDateTime)
                .ToList();

            // Future assignments (after today)
            var future = WorkOrder.Assignments
                .Where(a => a.ScheduledDateTime.Date > currentDate)
                .OrderBy(a => a.ScheduledDateTime)
                .ToList();

            DateTimeOffset minDateTime = DateTimeOffset.MinValue;
            Assignment minAssignment = null;

            // A past or today assignment wins over any future one; the earliest future assignment
            // is used only when none falls on or before today.
            if (past.Count() > 0)
            {
                minDateTime = past[0].ScheduledDateTime;
                minAssignment = past[0];
            }
            else if (future.Count() > 0)
            {
                minDateTime = future[0].ScheduledDateTime;
                minAssignment = future[0];
            }

            // MinValue here means neither list had an assignment, so the row shows the placeholder
            // and skips all date formatting.
            if (minDateTime.DateTime == DateTime.MinValue)
            {
                WorkOrderScheduledDateTime = WorkOrderLocalization.DefaultTimePlaceHolder;
                return;
            }

            var date = minDateTime.DateTime;

            // When the assignment has a schedule time, the time formatted with dateTimeFormat
            // comes before the date; otherwise the row shows only the date.
            if (minAssignment is not null && !minAssignment.ScheduleTimeEmpty)
            {
                WorkOrderScheduledDateTime = $"{string.Format(dateTimeFormat, date)} {string.Format(TimekeepingLocalization.DateFormatWOList, date)}";
                WorkOrderScheduledDateTime = WorkOrderScheduledDateTime.Replace("am", "AM").Replace("pm", "PM");
            }
            else
            {
                WorkOrderScheduledDateTime = $"{string.Format(TimekeepingLocalization.DateFormatWOList, date)}";
            }

            WorkOrderScheduledDateTime = WorkOrderScheduledDateTime.Replace("am", "AM").Replace("pm", "PM");

        }
    }
}

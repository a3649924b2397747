/*
 * Builds the display text for one work order row: its code, status, an address header and map
 * address taken from the job or the site, and a scheduled date and time string drawn from one
 * chosen assignment, which is the latest dated today or earlier, else the earliest after today.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Mobile.TimekeepingModule.ViewModels
{
    public class CreateNewTimeRecordListItemCellViewModel
    {
        public string AddressHeader { get; set; }
        public string MapAddress { get; set; }
        public string StatusDescription { get; set; }
        public WorkOrder WorkOrder { get; set; }
        public string WorkOrderCode { get; set; }
        public string WorkOrderScheduledDateTime { get; set; }

        public CreateNewTimeRecordListItemCellViewModel(WorkOrder workOrder, string dateTimeFormat)
        {
            WorkOrder = workOrder;

            // The work order and its Assignments list are used without null checks, so the caller
            // must supply both.
            WorkOrderCode = WorkOrder.WorkOrderCode;

            StatusDescription = WorkOrder.Status?.StatusCodeDescription;

            if (WorkOrder.JobWorkOrder)
            {
                AddressHeader = WorkOrder.Job?.JobDescription;
                // A missing address becomes empty, so address "A" with city and state "B" gives
                // "A, B", and a missing address gives ", B".
                MapAddress = WorkOrder.Job?.Address ?? "";
                if (!string.IsNullOrEmpty(WorkOrder.Job?.CityAndState))
                    MapAddress += ", " + WorkOrder.Job?.CityAndState;
            }
            else
            {
                AddressHeader = WorkOrder.Site?.SiteName;
                MapAddress = WorkOrder.Site?.Address ?? "";
                if (!string.IsNullOrEmpty(WorkOrder.Site?.CityAndState))
                    MapAddress += ", " + WorkOrder.Site?.CityAndState;
            }

            DateTime currentDate = DateTime.Now;
            // Only the date part is compared with the current time, so an assignment later today
            // still counts as current, and upcoming ones start tomorrow.
            List<Assignment> currentAssignments =
                WorkOrder.Assignments.Where(a => a.ScheduledDateTime.Date <= currentDate).OrderByDescending(a => a.ScheduledDateTime).ToList();
            List<Assignment> upcomingAssignments =
                WorkOrder.Assignments.Where(a => a.ScheduledDateTime.Date > currentDate).OrderBy(a => a.ScheduledDateTime).ToList();
            Assignment assignmentWithPriortyDate = null;
            DateTimeOffset scheduleTime = new DateTimeOffset();

            if (currentAssignments.Count() > 0)
            {
                scheduleTime = currentAssignments[0].ScheduledDateTime;
                assignmentWithPriortyDate = currentAssignments[0];
            }
            else if (upcomingAssignments.Count() > 0)
            {
                scheduleTime = upcomingAssignments[0].ScheduledDateTime;
                assignmentWithPriortyDate = upcomingAssignments[0];
            }

            // With no assignment, scheduleTime keeps its default, whose DateTime is MinValue, so
            // the placeholder is shown.
            if (scheduleTime.DateTime == DateTime.MinValue)
            {
                WorkOrderScheduledDateTime = WorkOrderLocalization.DefaultTimePlaceHolder;
            }
            else
            {
                DateTime scheduleDate = scheduleTime.DateTime;
                // Text from the caller's dateTimeFormat goes before the date only when the
                // assignment's time is not marked empty.
                if (assignmentWithPriortyDate != null && !assignmentWithPriortyDate.ScheduleTimeEmpty)
                {
                    WorkOrderScheduledDateTime = string.Format(dateTimeFormat, scheduleDate) + " " +
                        string.Format(TimekeepingLocalization.DateFormatWOList, scheduleDate);
                }
                else
                {
                    WorkOrderScheduledDateTime = string.Format(TimekeepingLocalization.DateFormatWOList, scheduleDate);
                }
            }
        }
    }
}

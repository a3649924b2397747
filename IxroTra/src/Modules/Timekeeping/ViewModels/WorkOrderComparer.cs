/*
 * Orders work orders by one date each: the latest assignment scheduled on or before today, or else
 * the earliest future one. Dates sort ascending, and work orders with no assignments keep
 * DateTimeOffset.MinValue and go last. Both arguments are cast to WorkOrder, and their Assignments
 * are read directly. DateTime.Now is read on every comparison.
 */
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
namespace IxroTra.Modules.Timekeeping.ViewModels
{
    public class WorkOrderComparer : IComparer<object>
    {
        public int Compare(object x, object y)
        {
            var currentDate = DateTime.Now;
            var workOrder1 = x as WorkOrder;
            var workOrder2 = y as WorkOrder;

            DateTimeOffset workOrder1Date = DateTimeOffset.MinValue;
            DateTimeOffset workOrder2Date = DateTimeOffset.MinValue;
            var past = workOrder1.Assignments
                .Where(a => a.ScheduledDateTime.Date <= currentDate) // Past and today
                .OrderByDescending(a => a.ScheduledDateTime)
                .ToList();

            // Future assignments (after today)
            var future = workOrder1.Assignments
                .Where(a => a.ScheduledDateTime.Date > currentDate)
                .OrderBy(a => a.ScheduledDateTime)
                .ToList();

            var past1 = workOrder2.Assignments
                .Where(a => a.ScheduledDateTime.Date <= currentDate) // Past and today
                .OrderByDescending(a => a.ScheduledDateTime)
                .ToList();

            // Future assignments (after today)
            var future1 = workOrder2.Assignments
                .Where(a => a.ScheduledDateTime.Date > currentDate)
                .OrderBy(a => a.ScheduledDateTime)
                .ToList();

            if (past.Any())
            {
                workOrder1Date = past[0].ScheduledDateTime;
            }
            else if (future.Any())
            {
                workOrder1Date = future[0].ScheduledDateTime;
            }

            if (past1.Any())
            {
                workOrder2Date = past1[0].ScheduledDateTime;
            }
            else if (future1.Any())
            {
                workOrder2Date = future1[0].ScheduledDateTime;
            }
            // Equal dates compare as equal, and that includes two work orders that have no
            // assignments. If x has a date and y has none, x is greater, but y is MinValue, so -1
            // puts x first. The final line mirrors this for the reverse case, so dated work orders
            // come before undated ones.
            if (workOrder1Date == workOrder2Date)
                return 0;
            if (workOrder1Date > workOrder2Date)
                return workOrder2Date == DateTimeOffset.MinValue ? -1 : 1;
            return workOrder1Date == DateTimeOffset.MinValue ? 1 : -1;
        }

       
    }
}

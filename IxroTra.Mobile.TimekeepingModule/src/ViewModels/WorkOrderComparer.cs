/*
 * Orders work orders by one assignment time each: the latest assignment dated today or earlier,
 * otherwise the earliest later one. Earlier times sort first. A work order with no assignments
 * keeps the default DateTimeOffset and sorts after every dated one.
 */
namespace IxroTra.Mobile.TimekeepingModule.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxroTra.Models;

    public class WorkOrderComparer : IComparer<object>
    {
        public Int32 Compare(Object x, Object y)
        {
            DateTime currentDate = DateTime.Now;

            // Both arguments must be non-null WorkOrder instances, or the Assignments access below
            // throws.
            var wo1 = x as WorkOrder;
            var wo2 = y as WorkOrder;

            var wo1FirstPresent = default(DateTimeOffset);
            var wo2FirstPresent = default(DateTimeOffset);

            // An assignment's date at midnight is compared with the current moment, so one dated
            // today counts as past, and d1[0] is the newest past one.
            List<Assignment> d1 = wo1.Assignments.Where(a => a.ScheduledDateTime.Date <= currentDate).OrderByDescending(a => a.ScheduledDateTime).ToList();
            List<Assignment> d2 = wo1.Assignments.Where(a => a.ScheduledDateTime.Date > currentDate).OrderBy(a => a.ScheduledDateTime).ToList();
            List<Assignment> d3 = wo2.Assignments.Where(a => a.ScheduledDateTime.Date <= currentDate).OrderByDescending(a => a.ScheduledDateTime).ToList();
            List<Assignment> d4 = wo2.Assignments.Where(a => a.ScheduledDateTime.Date > currentDate).OrderBy(a => a.ScheduledDateTime).ToList();

            if (d1.Any())
            {
                wo1FirstPresent = d1[0].ScheduledDateTime;
            }
            else if (d2.Any())
            {
                wo1FirstPresent = d2[0].ScheduledDateTime;
            }

            if (d3.Any())
            {
                wo2FirstPresent = d3[0].ScheduledDateTime;
            }
            else if (d4.Any())
            {
                wo2FirstPresent = d4[0].ScheduledDateTime;
            }

            // Equal times compare as 0, including two work orders that have no assignments.
            if(wo1FirstPresent == wo2FirstPresent)
            {
                return 0;
            }
            else if(wo1FirstPresent > wo2FirstPresent)
            {
                // Example: wo1 is dated and wo2 has none, so wo2 is MinValue and wo1 gets -1,
                // sorting first.
                if(wo2FirstPresent != DateTimeOffset.MinValue)
                {
                    return 1;
                }
                return -1;
            }
            else
            {
                if (wo1FirstPresent != DateTimeOffset.MinValue)
                {
                    return -1;
                }
                return 1;
            }
        }
    }
}

/*
 * Filters an assignment list by status and an optional scheduled-date filter.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Models;

public class AssignmentListFilter
{
    public List<Status> Statuses { get; set; } = new List<Status>();

    public DateFilter? ScheduledDate { get; set; }
}

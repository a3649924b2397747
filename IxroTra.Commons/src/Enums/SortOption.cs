namespace IxroTra.Commons.Enums;

/// <summary>
/// StartDateTime is 0 and is the default sort.
/// </summary>
public enum SortOption
{
    StartDateTime = 0,
    Priority = 1,
    SiteName = 2,
    WorkOrderNumber = 3,
    LastWorked = 4,
    // Names the callers use: other names of the members above, then new members.
    DateDesc = 5,
}

namespace IxroTra.Modules.Timekeeping.Models;
/// <summary>
/// Separates time booked against a work order from other time, such as time not tied to any order.
/// </summary>
public enum TimekeepingType
{
    WorkOrderTime,
    NonWorkOrderTime,

    // Labor cards are the work order time.
    Labor = WorkOrderTime,
}

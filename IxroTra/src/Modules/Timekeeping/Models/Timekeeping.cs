using IxroTra.Models;

namespace IxroTra.Commons.Models;

/// <summary>
/// One day of the pay period on the timekeeping screen: the date, the hours worked that day and
/// the pay types they were booked under.
/// </summary>
public class Timekeeping
{
    public Timekeeping(DateTime timekeepingDate, List<PayType> payTypes, double hoursWorked)
    {
        TimekeepingDate = timekeepingDate;
        PayTypes = payTypes ?? new List<PayType>();
        HoursWorked = hoursWorked;
    }

    public DateTime TimekeepingDate { get; }

    public List<PayType> PayTypes { get; }

    public double HoursWorked { get; }
}

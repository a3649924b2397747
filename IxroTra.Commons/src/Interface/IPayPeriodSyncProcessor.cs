using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls pay periods, and the timekeeping labor of one pay period.
/// </summary>
public interface IPayPeriodSyncProcessor : ISyncProcessor<PayPeriod>, IPullIndividualRecords<Labor, PayPeriod>
{
}

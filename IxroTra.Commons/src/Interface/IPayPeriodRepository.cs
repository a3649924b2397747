using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pay period storage with CRUD and sync tracking.
/// </summary>
public interface IPayPeriodRepository : IRepository<PayPeriod>, ISyncableModelRepository<PayPeriod>
{
}

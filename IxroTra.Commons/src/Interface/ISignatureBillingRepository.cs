using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Storage of the billing headers a signature is taken for.
/// </summary>
public interface ISignatureBillingRepository : IRepository<BillingHeader>, ISyncableModelRepository<BillingHeader>
{
}

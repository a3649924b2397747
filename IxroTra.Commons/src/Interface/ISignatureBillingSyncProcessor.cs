using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the billing header a signature is taken for.
/// </summary>
public interface ISignatureBillingSyncProcessor : ISyncProcessor<BillingHeader>
{
}

using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls labor billing codes.
/// </summary>
public interface IBillingCodeSyncProcessor : ISyncProcessor<BillingCode>
{
}

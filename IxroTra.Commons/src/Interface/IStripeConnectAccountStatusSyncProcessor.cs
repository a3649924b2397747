using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the payment account status.
/// </summary>
public interface IStripeConnectAccountStatusSyncProcessor : ISyncProcessor<StripeConnectAccountStatus>
{
}

using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls pay types.
/// </summary>
public interface IPayTypeSyncProcessor : ISyncProcessor<PayType>
{
}

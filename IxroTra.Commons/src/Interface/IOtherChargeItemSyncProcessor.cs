using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls other charge items.
/// </summary>
public interface IOtherChargeItemSyncProcessor : ISyncProcessor<OtherChargeItem>
{
}

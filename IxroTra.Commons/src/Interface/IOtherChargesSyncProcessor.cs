using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of other charges.
/// </summary>
public interface IOtherChargesSyncProcessor : ISyncProcessor<OtherCharge>, IPushRecords, IPullHistoryRecords<OtherCharge>
{
}

using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls and pushes site equipment.
/// </summary>
public interface ISiteEquipmentSyncProcessor : ISyncProcessor<SiteEquipment>, IPushRecords
{
}

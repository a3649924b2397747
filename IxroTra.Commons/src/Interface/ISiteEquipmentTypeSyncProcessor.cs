using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls site equipment types.
/// </summary>
public interface ISiteEquipmentTypeSyncProcessor : ISyncProcessor<SiteEquipmentType>
{
}

using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls site equipment makes and models.
/// </summary>
public interface ISiteEquipmentMakeSyncProcessor : ISyncProcessor<SiteEquipmentMake>
{
}

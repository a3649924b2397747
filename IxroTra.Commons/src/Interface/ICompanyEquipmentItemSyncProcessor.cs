using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls company equipment items.
/// </summary>
public interface ICompanyEquipmentItemSyncProcessor : ISyncProcessor<CompanyEquipmentItem>
{
}

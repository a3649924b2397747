/*
 * Company equipment storage keyed by company code. It offers a lookup of one item by company and
 * equipment code, and an upsert that writes a batch of remote items.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICompanyEquipmentItemRepository : ISyncableModelRepository<CompanyEquipmentItem>
{
    Task<List<CompanyEquipmentItem>> GetAllCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default);
    Task<CompanyEquipmentItem?> GetCompanyEquipmentAsync(string companyCode, string equipmentCode, CancellationToken token = default);
    Task UpsertCompanyEquipmentItems(IEnumerable<CompanyEquipmentItem> remoteCompanyEquipmentItems, CancellationToken token = default);
}

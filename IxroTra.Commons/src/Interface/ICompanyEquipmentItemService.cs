/*
 * Service view of company equipment that offers only reads: all items for a company, or one item
 * by company and equipment code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICompanyEquipmentItemService
{
    Task<IEnumerable<CompanyEquipmentItem>> GetCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default);
    Task<CompanyEquipmentItem?> GetCompanyEquipmentsForItemCodeAsync(string companyCode, string equipmentCode, CancellationToken token = default);
}

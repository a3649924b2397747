/*
 * Returns the equipment types for a given company code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ISiteEquipmentTypeService
{
    Task<IEnumerable<SiteEquipmentType>> GetEquipmentTypes(string companyCode, CancellationToken token = default);
}

/*
 * Service reads of warehouses and their items per company, plus a description lookup by warehouse
 * code alone.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IWarehouseService
{
    Task<IEnumerable<Item>> GetWarehouseItems(string companyCode, string warehouseCode, CancellationToken token = default);
    Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = default);
    Task<string> GetWareHouseDescription(string warehouseCode, CancellationToken token = default);
}

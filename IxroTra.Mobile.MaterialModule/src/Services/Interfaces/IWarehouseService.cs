/*
 * Declares warehouse lookups: the items of one warehouse within a company, the warehouses of a
 * company, and a warehouse's description by its code.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Mobile.MaterialModule.Services.Interfaces
{
    public interface IWarehouseService
    {
        Task<IEnumerable<Item>> GetWarehouseItems(string companyCode,string warehouseCode, CancellationToken token = default);
        Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode,CancellationToken token = default);
        Task<string> GetWareHouseDescription(string warehouseCode, CancellationToken token = default);
    }
}

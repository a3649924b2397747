/*
 * Syncable warehouse store that also reads warehouse items per company and warehouse code, and
 * looks up a warehouse's description.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface IWarehouseRepository : ISyncableModelRepository<Warehouse>
{
    Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = default);
    Task<IEnumerable<Item>> GetWarehouseItems(string companyCode, string warehouseCode, CancellationToken token = default);
    /// <summary>
    /// Takes the remote and local item sets together and returns a MergeResult of items. No
    /// separate item upsert is declared on this interface.
    /// </summary>
    Task<MergeResult<Item>> MergeWarehouseItems(IEnumerable<Item> remoteWarehouseItems, IEnumerable<Item> localWarehouseItems, 
        CancellationToken token = default);
    Task UpsertWarehouses(IEnumerable<Warehouse> warehouses, CancellationToken token = default);
    Task<string> GetWarehouseDescription(string warehouseCode, CancellationToken token = default);
} 

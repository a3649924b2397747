using IxroTra.Models;
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls warehouses, and the items of one warehouse.
/// </summary>
public interface IWarehouseSyncProcessor : ISyncProcessor<Warehouse>, IPullIndividualRecords<Warehouse, EntityItemIdentifier>
{
}

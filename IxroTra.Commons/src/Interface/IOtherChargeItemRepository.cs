/*
 * Sync store for other-charge items listed per company code, with a batch upsert of items passed
 * in as remote data.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IOtherChargeItemRepository : ISyncableModelRepository<OtherChargeItem>
{
    Task<List<OtherChargeItem>> GetAllOtherChargeItemsAsync(string companyCode, CancellationToken token = default);
    Task UpsertOtherChargeItems(IEnumerable<OtherChargeItem> remoteOtherChargeItems, CancellationToken token = default);
}

/*
 * Declares OtherChargeItem storage that extends ISyncableModelRepository alone, exposing a read by
 * company code and a bulk upsert over an enumerable of items.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
  public interface IOtherChargeItemRepository : ISyncableModelRepository<OtherChargeItem>
  {
    Task<List<OtherChargeItem>> GetAllOtherChargeItemsAsync(string companyCode, CancellationToken token = default(CancellationToken));
    Task UpsertOtherChargeItems(IEnumerable<OtherChargeItem> remoteOtherChargeItems, CancellationToken token = default(CancellationToken));
  }
}

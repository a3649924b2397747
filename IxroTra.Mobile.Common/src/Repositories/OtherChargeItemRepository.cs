/*
 * Reads and synchronises other-charge items in a local EF Core database. Each call resolves its
 * own IDatabaseContext from the Unity container and disposes it when done.
 * GetAllOtherChargeItemsAsync returns the lookup items for one company code.
 * UpsertOtherChargeItems writes a remote batch item by item, then clears IsLookup on each stored
 * lookup item missing from that batch. Exceptions are logged, not rethrown, so callers get an
 * empty list or a partial sync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Models;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Repositories
{
    public class OtherChargeItemRepository: IOtherChargeItemRepository, ISyncableModelRepository<OtherChargeItem>
    {
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }
        [Dependency]
        public ILogger Logger { get; set; }

        [Dependency]
        public IAppSettingService AppSettingService { get; set; }

        #region Public Methods
        public async Task<List<OtherChargeItem>> GetAllOtherChargeItemsAsync(string companyCode, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancel the async operation if requested:
                token.ThrowIfCancellationRequested();

                // The cancellation check sits outside this try, so OperationCanceledException
                // reaches the caller instead of being logged.
                try
                {
                    return await context.OtherChargeItems
                        .AsNoTracking()
                        .Where(o => o.CompanyCode == companyCode && o.IsLookup)
                        .ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<OtherChargeItem>();
                }
            }
        }

        public async Task UpsertOtherChargeItems(IEnumerable<OtherChargeItem> remoteOtherChargeItems, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancel the async operation if requested:
                token.ThrowIfCancellationRequested();

                try
                {
                    foreach (var remoteOtherChargeItem in remoteOtherChargeItems)
                    {
                        // Matches on the OtherCostItemCode and CompanyCode pair and ignores query
                        // filters, so filtered-out rows count as existing and are updated rather
                        // than inserted again; AsNoTracking keeps this read from tracking an
                        // instance that would clash with Update attaching the remote object.
                        var itemToUpdate = await context.OtherChargeItems
                            .AsNoTracking()
                            .IgnoreQueryFilters()
                            .SingleOrDefaultAsync(o => o.OtherCostItemCode == remoteOtherChargeItem.OtherCostItemCode && o.CompanyCode == remoteOtherChargeItem.CompanyCode);

                        EntityEntry<OtherChargeItem> entry;
                        if (itemToUpdate != null)
                        {
                            entry = context.OtherChargeItems.Update(remoteOtherChargeItem);
                        }
                        else
                        {
                            entry = await context.OtherChargeItems.AddAsync(remoteOtherChargeItem);
                        }

                        await context.SaveChangesAsync();
                        // Saving and detaching per item lets a duplicate key later in the batch be
                        // attached again without a tracking conflict; items saved before a failure
                        // stay committed.
                        entry.State = EntityState.Detached;
                    }

                    // Get all items that we are not updating, and reset their lookup property
                    var itemsNotInLookup = (await context.OtherChargeItems
                        .IgnoreQueryFilters()
                        .AsNoTracking()
                        .Where(o => o.IsLookup)
                        .ToListAsync())
                        .Where(o => !remoteOtherChargeItems.Any(remoteItem => remoteItem.OtherCostItemCode == o.OtherCostItemCode && remoteItem.CompanyCode == o.CompanyCode))
                        .ToList();

                    // Reset lookup property
                    itemsNotInLookup.ForEach(w => w.IsLookup = false);

                    // Update lookup property
                    context.OtherChargeItems.UpdateRange(itemsNotInLookup);
                    // Example: stored lookup items A and B with a batch holding only A leave A as
                    // sent and B saved with IsLookup false; lookup rows of every company are
                    // compared, and remoteOtherChargeItems is enumerated again here.
                    await context.SaveChangesAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
        }
        #endregion
    }
}

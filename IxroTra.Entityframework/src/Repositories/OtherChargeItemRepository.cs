/*
 * Reads and writes the OtherChargeItems table for syncing. Each public method opens its own
 * dependency scope and resolves a fresh database context from it, so calls share no tracked
 * entities. Cancellation is checked before the try block and propagates; other errors are only
 * logged. Upsert matches remote and local rows by item code plus company code, and the merge
 * methods forward to a shared merge helper with different flags.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Constants;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Entityframework.Repositories
{
    public class OtherChargeItemRepository : ISyncableModelRepository<OtherChargeItem>, IOtherChargeItemRepository
    {
        readonly ILogger _logger;
        readonly IDependencyResolver _dependencyResolver;

        public OtherChargeItemRepository(ILogger logger, IDependencyResolver dependencyResolver)
        {
            _logger = logger;
            _dependencyResolver = dependencyResolver;
        }

        public async Task<List<OtherChargeItem>> GetAllOtherChargeItemsAsync(string companyCode, CancellationToken token = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                    // Only rows for the given company with IsLookup set are returned, untracked.
                    // On failure an empty list comes back, so callers cannot tell an error from no
                    // data.
                    return await dbContext.OtherChargeItems.AsNoTracking().Where(o => o.CompanyCode == companyCode && o.IsLookup).ToListAsync();
                }
                catch (Exception e)
                {
                    _logger.Log(e.Message);
                    return new List<OtherChargeItem>();
                }
            }
        }

        public async Task UpsertOtherChargeItems(IEnumerable<OtherChargeItem> remoteOtherChargeItems, CancellationToken token = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                    // Loads every local row across all companies, untracked, so the later
                    // UpdateRange calls attach objects without a tracked copy already in the
                    // context.
                    var localOtherChargeItems = await dbContext.OtherChargeItems.AsNoTracking().ToListAsync();
                    // Rows are split by the composite key (item code, company code). Example:
                    // local {A/C1}, remote {A/C1, B/C1} gives B inserted and A updated.
                    var otherChargeItemsNewToLocal = remoteOtherChargeItems.Where(oci => !localOtherChargeItems.Any(l => l.OtherCostItemCode == oci.OtherCostItemCode && l.CompanyCode == oci.CompanyCode)).ToList();
                    var otherChargeItemsExistsInLocal = remoteOtherChargeItems.Where(oci => localOtherChargeItems.Any(l => l.OtherCostItemCode == oci.OtherCostItemCode && l.CompanyCode == oci.CompanyCode)).ToList();
                    await dbContext.OtherChargeItems.AddRangeAsync(otherChargeItemsNewToLocal);
                    dbContext.OtherChargeItems.UpdateRange(otherChargeItemsExistsInLocal);
                    // This first save commits inserts and updates before lookup flags are cleared.
                    await dbContext.SaveChangesAsync();


                    // Local rows missing from the remote feed are kept but flagged IsLookup false,
                    // which hides them from GetAllOtherChargeItemsAsync; a local C/C1 absent
                    // remotely would be flagged.
                    var nonLookupOtherChargeItems = localOtherChargeItems.Where(o => !remoteOtherChargeItems.Any(remoteItem => remoteItem.OtherCostItemCode == o.OtherCostItemCode
                    && remoteItem.CompanyCode == o.CompanyCode)).ToList();
                    nonLookupOtherChargeItems.ForEach(w => w.IsLookup = false);

                    // UpdateRange marks the whole entity modified, so every column of these local
                    // snapshots is written back.
                    dbContext.OtherChargeItems.UpdateRange(nonLookupOtherChargeItems);
                    await dbContext.SaveChangesAsync();
                }
                catch (Exception e)
                {
                    _logger.Log(e.Message);
                }
            }
        }

        /// <summary>
        /// The delta merge passes both lists with the flag false, while SimpleMerge passes true.
        /// </summary>
        public Task<string> DeltaMerge(List<OtherChargeItem> remoteItems, List<OtherChargeItem> localItems, CancellationToken token = default)
            => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

        public Task<string> SimpleMerge(List<OtherChargeItem> remoteItems, CancellationToken token = default)
            => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

        /// <summary>
        /// A null local list becomes an empty one here, whereas the one-list overload passes null.
        /// </summary>
        public Task<string> SimpleMerge(List<OtherChargeItem> localItems, List<OtherChargeItem> remoteItems, CancellationToken token = default)
            => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
    }
}

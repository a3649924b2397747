/*
 * Reads and deletes site equipment rows, using a short-lived database context resolved from the
 * container for each call. Each read method checks the token before querying, skips soft-deleted
 * rows through IsDeleted, and loads without tracking. Three of the four read methods log errors
 * and return null or an empty list; the count logs and rethrows. TrackChangeEntries decides, entry
 * by entry, whether incoming equipment, equipment types and service contracts are inserted or
 * dropped. Delete removes an equipment row and its service contracts in a single save.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
    public class SiteEquipmentRepository : BaseRepository<SiteEquipment, Guid>, ISiteEquipmentRepository
    {

        /// <summary>
        /// In-memory counterpart of FindQueryById: a compiled delegate for filtering objects
        /// already loaded, matching on Id alone.
        /// </summary>
        public override Func<SiteEquipment, bool> GetFindQuery(SiteEquipment item)
        {
            return siteEquipment => siteEquipment.Id == item.Id;
        }

        /// <summary>
        /// Returns the single non-deleted equipment with its site, type and service contracts
        /// loaded, or null when no row matches. A cancellation raised before the try propagates.
        /// One raised during the query is caught with every other exception, logged, and also
        /// answered with null, so callers cannot tell a miss from a failure.
        /// </summary>
        public async Task<SiteEquipment> GetSiteEquipment(Guid siteEquipmentId, CancellationToken token)
        {
            using var context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var value = await context.SiteEquipments
                    .AsNoTracking()
                    .Include(se => se.Site)
                    .Include(se => se.SiteEquipmentType)
                    .Include(se => se.ServiceContractList)
                    .FirstOrDefaultAsync(se => se.Id == siteEquipmentId && !se.IsDeleted, token)
                    .ConfigureAwait(false);
                return value;
            }
            catch (Exception e)
            {
                Logger.Log($" Error in fetching site siteequipments 'siteEquipmentID:{siteEquipmentId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                return null;
            }
        }

        /// <summary>
        /// Contains on the site codes is translated into an IN filter, so an empty sequence yields
        /// an empty list. Unlike GetSiteEquipment, service contracts are not included. Any failure
        /// is logged with the joined codes and returns an empty list.
        /// </summary>
        public async Task<List<SiteEquipment>> GetSiteEquipmentForSites(IEnumerable<string> siteIds, CancellationToken token)
        {
            using var context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var value = await context.SiteEquipments
                    .AsNoTracking()
                    .Include(se => se.Site)
                    .Include(se => se.SiteEquipmentType)
                    .Where(se => siteIds.Contains(se.SiteCode) && !se.IsDeleted)
                    .ToListAsync(token);
                return value;
            }
            catch (Exception e)
            {
                Logger.Log(" Error in fetching workOrder site equipment 'WorkOrderIds:" + String.Join(",", siteIds) + "' \n Message: " + e.Message + " \n StackTrace:" + e.StackTrace);
                return new List<SiteEquipment>();
            }
        }

        public async Task<List<SiteEquipment>> GetSiteEquipmentForSite(string siteId, CancellationToken token = default)
        {
            using var context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                // Only active ("A") rows are kept. Ordering on the lowercased SystemType makes the
                // sort case-insensitive, so "boiler", "Chiller" and "AHU" come back as AHU,
                // boiler, Chiller.
                var value = await context.SiteEquipments
                    .AsNoTracking()
                    .Include(se => se.Site)
                    .Include(se => se.SiteEquipmentType)
                    .Where(se => se.SiteCode == siteId && se.StatusFlag == "A" && !se.IsDeleted)
                    .OrderBy(se => se.SystemType.ToLower())
                    .ToListAsync(token);
                return value;
            }
            catch (Exception e)
            {
                Logger.Log(" Error in fetching workOrder site equipment 'workorderId:" + siteId + "' \n Message: " + e.Message + " \n StackTrace:" + e.StackTrace);
                return new List<SiteEquipment>();
            }
        }

        /// <summary>
        /// Uses the same site, status flag and IsDeleted filter as GetSiteEquipmentForSite, so the
        /// count matches that list's length. Unlike the list methods it rethrows after logging, so
        /// callers see the failure instead of a zero.
        /// </summary>
        public async Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default)
        {
            using var dbContext = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var result = await dbContext.SiteEquipments
                    .CountAsync(m => m.SiteCode == siteId && m.StatusFlag == "A" && !m.IsDeleted, token);
                return result;
            }
            catch (Exception e)
            {
                Logger.Log(" Error in fetching workOrderSiteEquipmentCount 'WorkOrderId:" + siteId + "' \n Message: " + e.Message + " \n StackTrace:" + e.StackTrace);
                throw;
            }
        }

        protected override Expression<Func<SiteEquipment, bool>> FindQuery(SiteEquipment item)
        {
            return FindQueryById(item.Id);
        }

        protected override Expression<Func<SiteEquipment, bool>> FindQueryById(Guid id)
        {
            return siteEquipment => siteEquipment.Id == id;
        }

        /// <summary>
        /// With false, Delete below skips the _stateTransitionLock semaphore entirely.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return false;
        }

        /// <summary>
        /// If a matching row already exists, the entry is Detached so the save leaves it alone;
        /// otherwise it is marked Added. Each existence check uses a fresh context and
        /// IgnoreQueryFilters, so rows hidden by global filters still count as present. If a check
        /// throws, the error is logged and the entry keeps whatever state it had.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                if (entry.Entity is SiteEquipmentType se)
                {
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // Equipment types match on the company code and system type pair, not
                            // a key. SingleOrDefault throws if two rows share that pair, which
                            // lands in the catch and leaves the entry unchanged.
                            var exists = dbContext.SiteEquipmentTypes
                                .IgnoreQueryFilters()
                                .AsNoTracking()
                                .SingleOrDefault(w => w.CompanyCode == se.CompanyCode && w.SystemType == se.SystemType);
                            if (exists != null)
                            {
                                entry.State = EntityState.Detached;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }

                    }

                }

                if (entry.Entity is SiteEquipment siteEquipment)
                {
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // A null set is treated as no row, so the entity is Added.
                            var exists = dbContext.SiteEquipments != null ? dbContext.SiteEquipments.IgnoreQueryFilters().AsNoTracking().Any(t => t.Id == siteEquipment.Id) : false;
                            if (exists)
                            {
                                entry.State = EntityState.Detached;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }

                }

                if (entry.Entity is ServiceContract serviceContract)
                {
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // A contract counts as existing only when both the contract code and
                            // the owning equipment Id match, so the same code under another
                            // equipment is still inserted.
                            var exists = dbContext.ServiceContracts != null ? dbContext.ServiceContracts.IgnoreQueryFilters().AsNoTracking()
                                .Any(t => t.ServiceContractCode == serviceContract.ServiceContractCode && t.SiteEquipmentId == serviceContract.SiteEquipmentId) : false;
                            if (exists)
                            {
                                entry.State = EntityState.Detached;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Returns the number of rows SaveChanges affected, or 0 when the delete fails, since
        /// errors are logged rather than thrown.
        /// </summary>
        public override async Task<int> Delete(SiteEquipment item, CancellationToken token = default)
        {
            var result = 0;
            if (RequireTransitionLock())
                await _stateTransitionLock.WaitAsync();
            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        // Clearing the navigations means Remove attaches just the equipment row.
                        // The contracts are attached separately through the RemoveRange query, so
                        // the same contract key is not tracked twice through the loaded list.
                        item.ServiceContractList = null;
                        item.SiteEquipmentType = null;
                        // Contracts referencing the equipment are deleted in the same
                        // SaveChangesAsync as the equipment itself.
                        dbContext.ServiceContracts.RemoveRange(dbContext.ServiceContracts.AsNoTracking().Where(sc => sc.SiteEquipmentId == item.Id));
                        dbContext.SiteEquipments.Remove(item);
                        result = await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                        // The inner exception is logged too when present, since the outer message
                        // alone may not name the underlying error.
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured - Delete method in BaseRepository class -> \n" + ex.InnerException.Message);
                        }
                    }

                    return result;
                }
            }
            finally
            {
                // The flag is tested again so that the semaphore is released only when it was
                // acquired above.
                if (RequireTransitionLock())
                    _stateTransitionLock.Release();
            }
        }
    }
}

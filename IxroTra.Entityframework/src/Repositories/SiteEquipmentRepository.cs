/*
 * Reads and maintains site equipment records through Entity Framework Core. Every method creates
 * its own dependency-resolver scope and resolves a fresh IDatabaseContext, so no context or
 * tracked entity carries over between calls in this class. The read methods load equipment
 * untracked with its Site, and sometimes its service contracts, then attach the equipment type in
 * a second lookup matched on SystemType. The sync-state methods select or change rows by their
 * pending-send, pending-delete or send-error flags and bypass global query filters.
 * TrackChangeEntries checks the database to mark entries Added or Modified. Most failures are
 * logged and turned into null, an empty list or zero; the count method rethrows.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// Repository keyed by Guid; the resolver is passed to the base class and also kept here because
/// each method opens its own scope.
/// </summary>
public class SiteEquipmentRepository(ILogger logger, IDependencyResolver dependencyResolver)
    : BaseRepository<SiteEquipment, Guid>(logger, dependencyResolver), ISiteEquipmentRepository
{
    /// <summary>
    /// Captured from the primary constructor parameter so every method can call CreateScope;
    /// disposing the scope at the end of a method also ends that method's database context.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;

    /// <summary>
    /// Compiled delegate that matches on Id alone, for in-memory filtering; FindQueryById builds
    /// the expression form that the database queries use.
    /// </summary>
    public override Func<SiteEquipment, bool> GetFindQuery(SiteEquipment item)
    {
        return siteEquipment => siteEquipment.Id == item.Id;
    }

    public async Task<SiteEquipment> GetSiteEquipment(Guid siteEquipmentId, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        // Cancellation is checked once before any work; a token cancelled later surfaces from the
        // query, where the catch below logs it and returns null.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Soft-deleted rows are excluded here, so a deleted or unknown id both lead to the
            // null return below.
            var siteEquipment = await dbContext.SiteEquipments
                .AsNoTracking()
                .Include(se => se.Site)
                .Include(se => se.ServiceContractList)
                .FirstOrDefaultAsync(se => se.Id == siteEquipmentId && !se.IsDeleted, token).ConfigureAwait(false);

             if (siteEquipment == null) return null;
             // Type is matched by SystemType with FirstOrDefault; when no type row matches,
             // SiteEquipmentType stays null on the returned entity.
             siteEquipment.SiteEquipmentType = await dbContext.SiteEquipmentTypes
                 .AsNoTracking()
                 .FirstOrDefaultAsync(et => et.SystemType == siteEquipment.SystemType);
            return siteEquipment;
        }
        catch (Exception e)
        {
            // Any exception is logged with the id, message and stack trace and converted to null,
            // the same result as not found.
            Logger.Log(
                $" Error in fetching site siteequipments 'siteEquipmentID:{siteEquipmentId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return null;
        }
    }

    /// <summary>
    /// Matches each siteId against SiteCode and skips soft-deleted rows; service contracts are not
    /// included. An empty siteIds sequence yields an empty list.
    /// </summary>
    public async Task<List<SiteEquipment>> GetSiteEquipmentForSites(IEnumerable<string> siteIds, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var equipments = await dbContext.SiteEquipments
                .AsNoTracking()
                .Include(se => se.Site)
                .Where(se => siteIds.Contains(se.SiteCode) && !se.IsDeleted)
                .ToListAsync(token);

            // Runs one synchronous type query per loaded equipment, e.g. 20 equipments mean 20
            // extra lookups on the same context before returning.
            equipments.ForEach(se => se.SiteEquipmentType = dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .FirstOrDefault(et => et.SystemType == se.SystemType));

            return equipments;
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrder site equipment 'WorkOrderIds:{string.Join(",", siteIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<SiteEquipment>();
        }
    }

    /// <summary>
    /// Filters on StatusFlag "A" instead of IsDeleted and orders by lowercased SystemType, so
    /// "pump" and "Boiler" come back as Boiler, pump.
    /// </summary>
    public async Task<List<SiteEquipment>> GetSiteEquipmentForSite(string siteId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var equipments = await dbContext.SiteEquipments
                .AsNoTracking()
                .Include(se => se.Site)
                .Where(se => se.SiteCode == siteId && se.StatusFlag == "A")
                .OrderBy(se => se.SystemType.ToLower())
                .ToListAsync(token);

            equipments.ForEach(se => se.SiteEquipmentType = dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .FirstOrDefault(et => et.SystemType == se.SystemType));

            return equipments;
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrder site equipment 'workorderId:{siteId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<SiteEquipment>();
        }
    }

    /// <summary>
    /// Counts rows that are both StatusFlag "A" and not soft-deleted; unlike the other readers, a
    /// failure is logged and then rethrown to the caller.
    /// </summary>
    public async Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var count = await dbContext.SiteEquipments.AsNoTracking()
                .Where(m => m.SiteCode == siteId && m.StatusFlag == "A" && !m.IsDeleted).CountAsync(token);

            return count;
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrderSiteEquipmentCount 'WorkOrderId:{siteId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            throw;
        }
    }

    protected override System.Linq.Expressions.Expression<Func<SiteEquipment, bool>> FindQuery(SiteEquipment item)
    {
        // Identity for this entity is the Id alone, so both find queries agree.
        return FindQueryById(item.Id);
    }

    protected override System.Linq.Expressions.Expression<Func<SiteEquipment, bool>> FindQueryById(Guid id)
    {
        return siteEquipment => siteEquipment.Id == id;
    }
    
    /// <summary>
    /// Returning false makes both Delete overrides skip _stateTransitionLock; the sync-state
    /// methods below take the lock without checking this flag.
    /// </summary>
    protected override bool RequireTransitionLock() => false;

    /// <summary>
    /// For each entry, queries a separate context with query filters ignored, so rows hidden by
    /// filters still count as existing; entries of any other entity type keep their current state.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is SiteEquipmentType siteEquipmentType)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // SingleOrDefault on CompanyCode plus SystemType throws if two rows share that
                    // pair; the catch logs it and leaves the entry state unchanged.
                    var existingItem = dbContext.SiteEquipmentTypes
                        .IgnoreQueryFilters()
                        .AsNoTracking()
                        .SingleOrDefault(w => w.CompanyCode == siteEquipmentType.CompanyCode && w.SystemType == siteEquipmentType.SystemType);
                    if (existingItem != null)
                    {
                        // A stored lookup flag is carried over so an incoming copy cannot clear
                        // it; a stored false never overrides an incoming true.
                        if (existingItem.IsLookup)
                        {
                            siteEquipmentType.IsLookup = true;
                        }
                        entry.State = EntityState.Modified;
                    }
                    else
                    {
                        entry.State = EntityState.Added;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

            }
            else if (entry.Entity is SiteEquipment siteEquipment)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // When the set is null the entity is treated as new and marked Added.
                    var hasItem = dbContext.SiteEquipments != null
                        ? dbContext.SiteEquipments
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .Any(t => t.Id == siteEquipment.Id)
                        : false;
                    if (hasItem) entry.State = EntityState.Modified;
                    else entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
            else if (entry.Entity is ServiceContract serviceContract)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // Contracts are identified by the pair of ServiceContractCode and
                    // SiteEquipmentId rather than by a single key.
                    var hasItem = dbContext.ServiceContracts != null
                        ? dbContext.ServiceContracts
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .Any(t => 
                                t.ServiceContractCode == serviceContract.ServiceContractCode 
                                && t.SiteEquipmentId == serviceContract.SiteEquipmentId)
                        : false;
                    if (hasItem) entry.State = EntityState.Modified;
                    else entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
        }
    }

    /// <summary>
    /// Deletes an equipment together with all of its service contracts in one SaveChangesAsync; the
    /// returned count is 0 on failure.
    /// </summary>
    public override async Task<int> Delete(SiteEquipment item, CancellationToken token = default)
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            int result = 0;
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // Navigation properties are cleared so Remove does not pull the item's contracts
                // and type into the change tracker; contracts are removed by the query on the next
                // line instead.
                item.ServiceContractList = null;
                item.SiteEquipmentType = null;
                // The untracked query supplies the contracts and RemoveRange marks them deleted;
                // with two contracts the save removes three rows and result becomes 3.
                dbContext.ServiceContracts.RemoveRange(dbContext.ServiceContracts.AsNoTracking().Where(sc => sc.SiteEquipmentId == item.Id));
                dbContext.SiteEquipments.Remove(item);
                result = await dbContext.SaveChangesAsync();

            }
            catch (Exception ex)
            {
                // Errors are logged, with the inner exception message when present, and result
                // stays 0.
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log("Exception occured - Delete method in BaseRepository class -> \n" + ex.InnerException.Message);
                }
            }

            return result;
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }

    /// <summary>
    /// Works on SiteEquipments whatever T is; an unknown id returns 0 without saving.
    /// </summary>
    public override async Task<int> Delete<T>(Guid id, CancellationToken token = default)
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            int result = 0;
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                var entity = await dbContext.SiteEquipments
                    .AsNoTracking()
                    .FirstOrDefaultAsync(s => s.Id == id)
                    .ConfigureAwait(false);

                if (entity == null) return result;

                // Contracts are matched on the loaded entity's Id, so they are removed in the same
                // save as the equipment.
                dbContext.ServiceContracts.RemoveRange(dbContext.ServiceContracts.AsNoTracking().Where(sc => sc.SiteEquipmentId == entity.Id));
                dbContext.SiteEquipments.Remove(entity);
                result = await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
            return result;
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }
    
    /// <summary>
    /// Query filters are ignored so every flagged row is returned; the final `as List&lt;T&gt;`
    /// yields null rather than a list when T is not SiteEquipment.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var equipments = await dbContext.SiteEquipments
                .AsNoTracking()
                .IgnoreQueryFilters()
                .Include(se => se.Site)
                .Include(se => se.ServiceContractList)
                .Where(e => e.IsPendingSend)
                .ToListAsync();
            equipments.ForEach(se => se.SiteEquipmentType = dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .FirstOrDefault(et => et.SystemType == se.SystemType));

            return equipments as List<T>;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<T>();
        }
    }

    /// <summary>
    /// Same loading as GetAllRecordsPendingSend, selecting rows flagged IsPendingDelete, including
    /// any hidden by query filters.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var equipments = await dbContext.SiteEquipments
                .AsNoTracking()
                .IgnoreQueryFilters()
                .Include(se => se.Site)
                .Include(se => se.ServiceContractList)
                .Where(e => e.IsPendingDelete)
                .ToListAsync();
             equipments.ForEach(se => se.SiteEquipmentType = dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .FirstOrDefault(et => et.SystemType == se.SystemType));
            return equipments as List<T>;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<T>();
        }
    }

    /// <summary>
    /// Same loading again, selecting rows flagged HasSendError; on failure an empty List&lt;T&gt;
    /// is returned.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var equipments = await dbContext.SiteEquipments
                .AsNoTracking()
                .IgnoreQueryFilters()
                .Include(se => se.Site)
                .Include(se => se.ServiceContractList)
                .Where(e => e.HasSendError)
                .ToListAsync();
            equipments.ForEach(se => se.SiteEquipmentType = dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .FirstOrDefault(et => et.SystemType == se.SystemType));
            return equipments as List<T>;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<T>();
        }
    }

    public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
    {
        // The lock is always taken here and released in finally, including on the early return
        // when the id is not found.
        await _stateTransitionLock.WaitAsync();
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // Loaded untracked and with filters ignored, so Update below attaches it and marks
                // every column modified, not only the three changed here.
                var entity = dbContext.SiteEquipments
                    .AsNoTracking()
                    .IgnoreQueryFilters()
                    .FirstOrDefault(FindQueryById(id));

                if (entity == null) return;

                entity.MarkAsFailedSend();
                entity.SyncErrorCode = syncErrorCode;
                entity.SyncErrorMessage = syncErrorMessage;
                dbContext.SiteEquipments.Update(entity);

                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }
    
        /// <summary>
        /// Resets an equipment's sync state and drops its local contracts; both changes are written
        /// by one SaveChangesAsync under the lock.
        /// </summary>
        public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default)
    {
        await _stateTransitionLock.WaitAsync();
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                var entity = dbContext.SiteEquipments
                    .AsNoTracking()
                    .IgnoreQueryFilters()
                    .FirstOrDefault(FindQueryById(id));

                if (entity == null) return;

                // After MarkAsSent, the error code and message are cleared and the soft-delete
                // flag restored, so a locally deleted row becomes visible again.
                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;
                entity.IsDeleted = false;
                dbContext.SiteEquipments.Update(entity);

                // Every local contract of this equipment is removed, not only ones changed
                // locally.
                dbContext.ServiceContracts.RemoveRange(dbContext.ServiceContracts.AsNoTracking().Where(sc => sc.SiteEquipmentId == id));
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }

    /// <summary>
    /// Removes local contracts of the given equipments whose code and equipment pair is absent from
    /// the incoming lists; no contract is added or updated in this method.
    /// </summary>
    public async Task UpsertAllSiteEquipmentsContracts(List<SiteEquipment> items, CancellationToken token)
    {
        await _stateTransitionLock.WaitAsync();
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                var siteEquipmentIds = items.Select(s => s.Id).ToList();
                // SelectMany throws if any item's ServiceContractList is null; that exception is
                // caught below and nothing is removed.
                var remoteServiceContracts = items.SelectMany(s => s.ServiceContractList).ToList();
                // SiteEquipmentId is cast to Guid so it can be compared with the id list.
                var localServiceContracts = await dbContext.ServiceContracts.AsNoTracking().Where(s => siteEquipmentIds.Contains((Guid)s.SiteEquipmentId)).ToListAsync();
                // Compared in memory: with local contracts A and B for equipment E and incoming E
                // carrying only A, B is deleted.
                var deletedServiceContracts = localServiceContracts.Where(st => !remoteServiceContracts.Any(remoteItem =>
                remoteItem.ServiceContractCode == st.ServiceContractCode && remoteItem.SiteEquipmentId == st.SiteEquipmentId)).ToList();
                dbContext.ServiceContracts.RemoveRange(deletedServiceContracts);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }
}

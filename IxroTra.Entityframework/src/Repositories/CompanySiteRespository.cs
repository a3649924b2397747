/*
 * Reads and writes Site rows through Entity Framework Core, resolving an IDatabaseContext from a
 * new dependency scope inside each database method rather than holding one context. The read
 * methods query without tracking, log failures raised inside their try blocks, and return an empty
 * list or an empty Site instead of throwing. Update, DeleteSites and CreateAllSites wait on the
 * base class's _stateTransitionLock, which RequireTransitionLock switches on, and release it in a
 * finally block. TrackChangeEntities and CreateAllSites choose insert or update for each Site by
 * checking whether its SiteCode is already stored, and CreateAllSites retries a batch after a
 * SQLite primary-key clash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using Prism.Ioc;

namespace IxroTra.Entityframework.Repositories
{
    /// <summary>
    /// Site entities keyed by a string; every Find override below matches on SiteCode alone.
    /// </summary>
    public class CompanySiteRespository : BaseRepository<Site, string>, ICompanySiteRespository
    {
        private readonly ILogger _logger;
        private readonly IDependencyResolver _dependencyResolver;
        public CompanySiteRespository(ILogger logger,
            IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
        {
            _logger = logger;
            _dependencyResolver = dependencyResolver;

        }
        /// <summary>
        /// Builds the company's lookup sites that have a customer, then fills each CustomerName
        /// from a second query over their customer codes and joins the two lists in memory.
        /// </summary>
        public async Task<List<Site>> GetAllSiteAsync(string companyCode, CancellationToken cancellationToken = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                // This check sits outside the try, so an already cancelled token throws to the
                // caller, while a cancellation raised later inside ToListAsync is caught below and
                // becomes an empty list.
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // Keeps this company's rows that have a non-blank CustomerCode, Status "A",
                    // IsDeleted false and IsLookup true, sorted by SiteCode.
                    var sites = await dbContext.Sites.AsNoTracking()
                                                     .Where(s => s.CompanyCode == companyCode && string.IsNullOrWhiteSpace(s.CustomerCode) == false && s.Status == "A" && s.IsDeleted == false && s.IsLookup == true)
                                                     .OrderBy(s => s.SiteCode)
                                                     .ToListAsync(cancellationToken);
                    // Getting Customer Name from customer table
                    var customersList = sites.Select(s => s.CustomerCode).ToList();
                    // The code list repeats a customer code once per site that shares it; as a
                    // filter this does not multiply the rows returned. This query runs
                    // synchronously inside the async method.
                    var customers = dbContext.Customers.AsNoTracking()
                                                     .Where(c => customersList.Contains(c.CustomerCode))
                                                     .ToList();
                    // Example: sites S1 and S2 both with customer C7 each get C7's name, and a
                    // site whose code has no Customers row gets null. Nothing is saved, so the
                    // names exist only on the returned objects.
                    sites.ForEach(s => s.CustomerName = customers.FirstOrDefault(c => c.CustomerCode == s.CustomerCode)?.CustomerName);
                    return sites;
                }
                catch (Exception ex)
                {
                    // An empty result can therefore mean either no matching sites or a failed
                    // query.
                    Logger.Log(" Error in fetching Site" + ex?.ToString());
                    return new List<Site>();
                }
            }
        }

        /// <summary>
        /// Distinct SiteCodes for the company with no status, deletion or lookup filter, unlike
        /// GetAllSiteAsync.
        /// </summary>
        public async Task<List<string>> GetAllSiteCodesAsync(string companyCode, CancellationToken cancellationToken = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    return await dbContext.Sites.AsNoTracking()
                                                     .Where(s => s.CompanyCode == companyCode)
                                                     .Select(s => s.SiteCode) // Select field(s) for distinct comparison
                                                     .Distinct() // Deduce list values
                                                     .ToListAsync(cancellationToken);
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching Site Codes" + ex?.ToString());
                    return new List<string>();
                }
            }
        }
        /// <summary>
        /// Delegate form for filtering objects already in memory; FindQuery is the expression form
        /// EF Core can translate to SQL. Both capture item, so a null item throws when the
        /// predicate runs.
        /// </summary>
        public override Func<Site, bool> GetFindQuery(Site item)
            => c => c.SiteCode == item.SiteCode;

        protected override Expression<Func<Site, bool>> FindQuery(Site item)
            => c => c.SiteCode == item.SiteCode;


        protected override Expression<Func<Site, bool>> FindQueryById(string siteCode)
            => c => c.SiteCode == siteCode;
        /// <summary>
        /// Constant true, so every locking branch in this class is taken.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return true;
        }
        /// <summary>
        /// Upsert keyed on SiteCode under the transition lock. A delete only wins when it is at
        /// least as new as the stored row, and an older delete leaves the row as stored. Otherwise
        /// the incoming item replaces the stored row as a whole. Exceptions are logged and
        /// swallowed, and the method returns 0 whatever the outcome.
        /// </summary>
        public override async Task<int> Update(Site item, CancellationToken token)
        {
            // A null item returns 0 before the lock is taken.
            if (item == null)
                return default;
            var result = 0;
            if (RequireTransitionLock())
            {
                // Acquired before the try so the finally releases only a lock this call holds; the
                // wait takes no token, so cancellation cannot interrupt it.
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                // A cancelled token throws out of the method here, past the inner catch, while the
                // finally still releases the lock.
                token.ThrowIfCancellationRequested();
                using (var scope = _dependencyResolver.CreateScope())
                {
                    try
                    {
                        var existing = await Read(item.SiteCode, token);
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        if (existing != null)
                        {
                            // Example: stored LastModified 10:00 and an incoming delete at 10:00
                            // or later marks the stored row deleted and copies the incoming time.
                            // An incoming delete older than 10:00 changes nothing.
                            if (item.IsDeleted && item.LastModified >= existing.LastModified)
                            {
                                existing.IsDeleted = true;
                                existing.LastModified = item.LastModified;
                                dbContext.Sites.Update(existing);
                            }
                            else if (!(item.IsDeleted && item.LastModified < existing.LastModified))
                            {
                                // Update marks every property modified, so the stored row takes
                                // all the incoming values, defaults and nulls included.
                                dbContext.Sites.Update(item);
                            }
                        }
                        else
                        {
                            // With no stored row the item is inserted as given, whatever its
                            // IsDeleted flag.
                            await dbContext.Sites.AddAsync(item);
                        }
                        // Saved without the token, so cancellation no longer stops the write once
                        // this point is reached.
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
                    return result;
                }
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
        /// For each tracked Site entry, a SiteCode already in the table makes it Modified and any
        /// other makes it Added; entries of other types are untouched.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                if (entry.Entity is Site site)
                {
                    // A scope, context and query are opened per Site entry, so N sites cost N
                    // lookups; CustomTrackChangeEntities avoids this with one snapshot.
                    using (var scope = _dependencyResolver.CreateScope())
                    {
                        try
                        {
                            var dbContext = scope.Resolve<IDatabaseContext>();
                            // A null Sites set counts as not stored, so the entry becomes Added.
                            var isExists = dbContext.Sites != null ?
                                                                dbContext.Sites
                                                                .AsNoTracking()
                                                                .Any(c => c.SiteCode == site.SiteCode) : false;
                            if (isExists == true)
                                entry.State = EntityState.Modified;
                            else
                                entry.State = EntityState.Added;
                        }
                        catch (Exception ex)
                        {
                            // A failing lookup leaves the entry in its current state and the loop
                            // continues.
                            Logger.Log(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Distinct JobSiteId values of work orders that are not job work orders and have at least
        /// one assignment for the given technician.
        /// </summary>
        public async Task<List<string>> GetWorkOrderSitesAssignedToTech(string technicianCode, CancellationToken cancellationToken = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    return await dbContext.WorkOrderItems.AsNoTracking()
                                                     .Where(w => w.JobWorkOrder == false && w.Assignments.Any(a => a.TechnicianCode == technicianCode))
                                                     .Select(s => s.JobSiteId) // Select field(s) for distinct comparison
                                                     .Distinct() // Deduce list values
                                                     .ToListAsync(cancellationToken);
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching Site Codes of workorders assignedto the logged in technician" + ex?.ToString());
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Deletes all given sites in one SaveChanges and returns the row count it reports, or 0
        /// when anything throws.
        /// </summary>
        public async Task<int> DeleteSites(List<Site> sites, CancellationToken token = default)
        {
            var result = 0;
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (var scope = _dependencyResolver.CreateScope())
                {
                    // Inside the try, so unlike the read methods a cancellation here is logged and
                    // returns 0 instead of reaching the caller.
                    token.ThrowIfCancellationRequested();
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // RemoveRange attaches untracked entities in the Deleted state, so the sites
                    // need only correct key values, not a prior load.
                    dbContext.Sites.RemoveRange(sites);
                    result = await dbContext.SaveChangesAsync();
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    Logger.Log($"Exception occured - DeleteSites method in SiteRepository class -> \n" + ex.InnerException.Message);
                }
                Logger.Log(ex.Message);
            }
            finally
            {
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
            return result;
        }

        /// <summary>
        /// Declared with new, so a call through a base-class reference runs the base version.
        /// Writes the batch as inserts and updates, skips hard-deleted items, and returns false on
        /// failure; a null list counts as success.
        /// </summary>
        public async new Task<bool> CreateAllSites(List<Site> items, CancellationToken token)
        {
            if (items == null)
                return true;
            var needsRetry = false;
            var retryCount = 0;
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                do
                {
                    var localSites = new List<Site>();
                    using (var scope = _dependencyResolver.CreateScope())
                    {
                        try
                        {
                            // If the resolved context is not DatabaseContext, nothing is written
                            // and the method returns true.
                            if (scope.Resolve<IDatabaseContext>() is DatabaseContext dbContext)
                            {

                                // Reads every stored site with global query filters bypassed, so
                                // filtered-out rows still count as existing. Taken anew on each
                                // attempt, so rows stored since the last attempt are classed as
                                // updates on the retry.
                                localSites = dbContext.Set<Site>().IgnoreQueryFilters().AsNoTracking().ToList();
                                // A cancellation here falls to the general catch below and returns
                                // false.
                                token.ThrowIfCancellationRequested();
                                // Items with IsDeleted set and IsSoftDelete clear are only left
                                // out of the batch; nothing is removed from the table.
                                var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();
                                // Exclusion is by SiteCode. Example: items [A live, A
                                // hard-deleted, B live] give a batch of [B].
                                var sites = items.Where(c => !itemsToRemove.Any(ci => ci.SiteCode == c.SiteCode)).ToList();
                                // An empty batch saves nothing and the method returns true.
                                if (sites != null && sites.Count > 0)
                                {
                                    // AddRangeAsync marks every item Added; the next call turns
                                    // those found in the snapshot into Modified, so one
                                    // SaveChanges performs both inserts and updates.
                                    await dbContext.Set<Site>().AddRangeAsync(sites);
                                    CustomTrackChangeEntities(dbContext.ChangeTracker.Entries(), localSites);
                                    await dbContext.SaveChangesAsync();
                                }
                            }

                        }
                        catch (DbUpdateException dbUpdateException)
                        {
                            // EF Core carries the provider's error as the inner exception, which
                            // is where the SQLite codes are read.
                            if (dbUpdateException.InnerException is SqliteException sQLiteException)
                            {
                                switch (sQLiteException.SqliteErrorCode)
                                {
                                    // Only primary key clashes are retried. Foreign key clashes
                                    // fail the whole batch. Any other DbUpdateException also
                                    // fails the batch.
                                    case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                        if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                                        {
                                            Logger.Log("Unique constraint failure adding item to retry Sites");
                                            needsRetry = true;
                                        }
                                        else if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY) //Does'nt sync record if violation occurs
                                        {
                                            Logger.Log("ForeignKey violation Sites");
                                            return false;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            if (!needsRetry)
                            {
                                Logger.Log(dbUpdateException.InnerException?.Message ?? dbUpdateException.Message);
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.InnerException != null)
                            {
                                Logger.Log($"Exception occured at CreateAll method SiteRepository class. Type = Site -> \n" + ex.InnerException.Message);
                            }
                            Logger.Log(ex.Message);
                            return false;
                        }
                    }
                    // needsRetry is cleared so a later success can end the loop, and continue
                    // jumps to the while (true) test for a new attempt in a new scope. Failures on
                    // attempts 1, 2 and 3 raise retryCount to 1, 2 and 3; a fourth failure finds
                    // it at 3 and gives up, so the batch is tried at most four times.
                    if (needsRetry)
                    {
                        Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                        needsRetry = false;
                        if (retryCount < 3)
                        {
                            ++retryCount;
                            continue;
                        }
                        else
                        {
                            Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                            return false;
                        }
                    }
                    // Reached after a successful save, and ends the loop.
                    break;
                } while (true);
            }
            finally
            {
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns those of the given codes that have a Site row, with no status or deletion
        /// filter. Unknown codes are dropped, and without an OrderBy the order is the database's,
        /// not necessarily the input's.
        /// </summary>
        public async Task<List<string>> FilterActiveSiteCodes(List<string> siteCodes, CancellationToken cancellationToken = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var filteredSiteCodes = await dbContext.Sites.AsNoTracking()
                                                     .Where(s => siteCodes.Contains(s.SiteCode))
                                                     .Select(s => s.SiteCode)
                                                     .ToListAsync(cancellationToken);
                    return filteredSiteCodes;
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching Site Codes of workorders assignedto the logged in technician for forms" + ex?.ToString());
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Returns the non-deleted site with this code, or null when none matches; after an error
        /// it returns an empty new Site, so a caller gets an object rather than null.
        /// </summary>
        public async Task<Site> GetSiteAsync(string sitecode, CancellationToken cancellationToken = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    return await dbContext.Sites.AsNoTracking()
                                                     .FirstOrDefaultAsync(s => s.SiteCode == sitecode && s.IsDeleted == false, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching Site" + ex?.ToString());
                    return new Site();
                }
            }
        }
        /// <summary>
        /// In-memory counterpart of TrackChangeEntities that classes entries against the snapshot
        /// passed in, with no query, so the result reflects the table as it was when the snapshot
        /// was read.
        /// </summary>
        private void CustomTrackChangeEntities(IEnumerable<EntityEntry> entries, List<Site> sites)
        {
            foreach (var entry in entries)
            {
                if (entry.Entity is Site site)
                {
                    try
                    {
                        // Example: with S1 and S2 in the snapshot and S2 and S3 in the batch, S2
                        // becomes Modified and S3 stays Added.
                        if (sites.Any(s => s.SiteCode == site.SiteCode))
                            entry.State = EntityState.Modified;
                        else
                            entry.State = EntityState.Added;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
                }
            }
        }
    }
}

/*
 * Reads and synchronises SiteContacts rows by site code, opening a fresh dependency scope and
 * database context on every call. A contact counts as active when its Status upper-cases to "A".
 * The list read and the primary-contact read log failures and return an empty list or a new
 * SiteContacts, while the count logs and rethrows. UpsertSiteContacts writes remote contacts one
 * at a time, then deletes local contacts of the same site codes that the remote set no longer
 * contains. The merge methods forward to RepositoryMerge.Merge with different local lists and
 * flags.
 */
namespace IxroTra.Entityframework.Repositories;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

public class SiteContactsRepository : ISiteContactsRepository
{
    private readonly ILogger _logger;
    private readonly IDependencyResolver _dependencyResolver;

    public SiteContactsRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Returns the active contacts for one site ordered by ContactId; a site with no active
    /// contacts gives an empty list.
    /// </summary>
    public async Task<List<SiteContacts>> GetSiteContactsForSite(string siteId, CancellationToken token = default)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return await dbContext.SiteContacts.AsNoTracking()
                                        .Where(se => se.SiteCode == siteId && se.Status.ToUpper() == "A")
                                        .OrderBy(se => se.ContactId)
                                        .ToListAsync(token);
            }
            catch (System.Exception e)
            {
                _logger.Log($" Error in fetching workOrder site contacts 'workorderId:{siteId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                return new List<SiteContacts>();
            }
        }
    }

    /// <summary>
    /// Returns the active contact marked PrimaryContact. When there is none, or the query fails, it
    /// returns a new SiteContacts instead of null, so callers check its fields rather than checking
    /// for null. No ordering is applied, so when several contacts are primary, which one is
    /// returned is unspecified.
    /// </summary>
    public async Task<SiteContacts> GetSiteContactForSite(string siteId, CancellationToken token)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return await dbContext.SiteContacts.AsNoTracking()
                                        .Where(se => se.SiteCode == siteId && se.Status.ToUpper() == "A")
                                        .FirstOrDefaultAsync(oc => oc.PrimaryContact == true, token)
                                        .ConfigureAwait(false)
                                        ?? new SiteContacts();
            }
            catch (System.Exception e)
            {
                // Joining a single string yields siteId unchanged.
                _logger.Log($" Error in fetching workOrder site contacts SiteContactID:{string.Join(",", siteId)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");

                return new SiteContacts();
            }
        }
    }
    public async Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return await dbContext.SiteContacts.Where(m => m.SiteCode == siteId && m.Status.ToUpper() == "A").CountAsync(token);
            }
            catch (System.Exception e)
            {
                _logger.Log($" Error in fetching workOrderSiteContactsCount 'WorkOrderId:{siteId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                // Unlike the two reads above, this method rethrows, so callers see count failures
                // instead of a default value.
                throw;
            }
        }
    }

    /// <summary>
    /// Any failure is only logged, so a partially applied sync looks the same to the caller as a
    /// complete one.
    /// </summary>
    public async Task UpsertSiteContacts(IEnumerable<SiteContacts> remoteSiteContacts, CancellationToken token = default)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                foreach (var siteContact in remoteSiteContacts)
                {
                    // SingleOrDefaultAsync throws when two local rows share SiteCode and
                    // ContactId. That lands in the catch, and the remaining contacts and the
                    // delete pass are skipped.
                    var existingSiteContact = await dbContext.SiteContacts.AsNoTracking().SingleOrDefaultAsync(v => v.SiteCode == siteContact.SiteCode && v.ContactId == siteContact.ContactId);
                    if (existingSiteContact != null)
                    {
                        // The existing row was read untracked, so attaching the incoming instance
                        // with Update does not clash with a tracked copy of the same key.
                        dbContext.SiteContacts.Update(siteContact);
                    }
                    else
                    {
                        await dbContext.SiteContacts.AddAsync(siteContact);
                    }
                    // Saved per contact, so contacts written before a failing one stay committed.
                    await dbContext.SaveChangesAsync();
                }

                // Loads every local contact, not only the synced sites; the filtering happens in
                // memory on the next line.
                var localSiteContacts = await dbContext.SiteContacts.AsNoTrackingWithIdentityResolution().ToListAsync();
                // Deletes a local contact only when its site appears in the remote set but its
                // SiteCode and ContactId pair does not. Example: remote has S1 contacts 1 and 2,
                // and local has S1 contacts 1, 2 and 3 plus S2 contact 9. S1 contact 3 is removed,
                // and S2 is kept because no remote contact names S2.
                var siteContactsToDelete = localSiteContacts.Where(v => remoteSiteContacts.Any(r => r.SiteCode == v.SiteCode) && !remoteSiteContacts.Any(remoteSiteContact => remoteSiteContact.SiteCode == v.SiteCode && remoteSiteContact.ContactId == v.ContactId)).ToList();
                dbContext.SiteContacts.RemoveRange(siteContactsToDelete);
                await dbContext.SaveChangesAsync();
            }
            catch (System.Exception e)
            {
                _logger.Log(e.Message);
            }
        }
    }

    /// <summary>
    /// Passes both lists with false as the fifth argument, while the SimpleMerge overloads pass
    /// true.
    /// </summary>
    public Task<string> DeltaMerge(List<SiteContacts> remoteItems, List<SiteContacts> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    /// <summary>
    /// Sends no local list at all, as null.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteContacts> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// localItems comes first here, but Merge takes the remote list before the local one. A null
    /// localItems becomes an empty list, unlike the null sent by the other overload.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteContacts> localItems, List<SiteContacts> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

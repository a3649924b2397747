/*
 * Reads and synchronises site contact rows. Each method resolves its own IDatabaseContext from the
 * injected container and disposes it when done. The read queries treat a contact as active when
 * its Status, upper-cased, equals "A". Errors are handled differently per method: the list and
 * single reads log and return an empty result, the count logs and rethrows, and the upsert logs
 * and swallows the error.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using IxroTra.Mobile.Common.Repositories.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// This class provides the methods for data manipulation on SiteContacts related data.
    /// </summary>
    public class SiteContactsRepository : ISiteContactsRepository
    {
        /// <summary>
        /// Filled by property injection, so it must be set before any method runs, since every
        /// method resolves its context from it.
        /// </summary>
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }
        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// This method gets site details of the passed Site.
        /// </summary>
        /// <returns>The <see cref="Task"/>.</returns>
        public async Task<List<SiteContacts>> GetSiteContactsForSite(string siteId, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancellation is checked once here, outside the try, so it propagates; a
                // cancellation raised later inside ToListAsync is caught below and turns into an
                // empty list.
                token.ThrowIfCancellationRequested();

                try
                {
                    // The ToUpper comparison lets "a" and "A" both count as active; ordering by
                    // ContactId keeps the list order stable between calls.
                    var returningValue = await context.SiteContacts.AsNoTracking()
                        .Where(se => se.SiteCode == siteId && se.Status.ToUpper() == "A")
                        .OrderBy(se => se.ContactId).ToListAsync(token);

                    return returningValue;
                }
                catch (Exception exception)
                {
                    Logger.Log($" Error in fetching workOrder site contacts 'workorderId:{siteId}' \n Message: {exception.Message} \n StackTrace:{exception.StackTrace}");

                    // An empty list on failure means callers cannot tell a query error from a site
                    // with no active contacts.
                    return new List<SiteContacts>();
                }
            }
        }
        /// <summary>
        /// Returns the active primary contact of the site, or null when there is none; on an
        /// exception it returns a new blank SiteContacts instead.
        /// </summary>
        public async Task<SiteContacts> GetSiteContactForSite(string siteId, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // No OrderBy is applied, so when several active primary contacts exist, which
                    // one comes back is left to the database.
                    var returningValue = await context.SiteContacts.AsNoTracking()
                        .Where(se => se.SiteCode == siteId && se.Status.ToUpper() == "A")
                        .FirstOrDefaultAsync(oc => oc.PrimaryContact == true, cancellationToken: token)
                        .ConfigureAwait(false);

                    return returningValue;
                }
                catch (Exception exception)
                {
                    Logger.Log($" Error in fetching workOrder site contacts SiteContactID:{string.Join(",", siteId)}' \n Message: {exception.Message} \n StackTrace:{exception.StackTrace}");

                    return new SiteContacts();
                }
            }
        }

        /// <summary>
        /// This method gets a count of the active contacts of a site.
        /// </summary>
        /// <param name="siteId">
        /// The site id.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // Uses the same active filter as GetSiteContactsForSite, so the count matches
                    // the length of that list.
                    var siteContactsCount = await dbContext.SiteContacts
                        .CountAsync(m => m.SiteCode == siteId && m.Status.ToUpper() == "A", token);

                    return siteContactsCount;
                }
                catch (Exception exception)
                {
                    Logger.Log($" Error in fetching workOrderSiteContactsCount 'WorkOrderId:{siteId}' \n Message: {exception.Message} \n StackTrace:{exception.StackTrace}");

                    // The bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }
        }
        /// <summary>
        /// Makes the stored contacts match remoteSiteContacts, matched on the (SiteCode, ContactId)
        /// pair.
        /// </summary>
        public async Task UpsertSiteContacts(IEnumerable<SiteContacts> remoteSiteContacts, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    List<SiteContacts> localSiteContacts;

                    foreach (var siteContact in remoteSiteContacts)
                    {
                        // The lookup is untracked so the context holds no entity with this key,
                        // which lets Update attach the incoming instance. If duplicate rows exist
                        // for the key, SingleOrDefaultAsync throws and the catch ends the whole
                        // sync.
                        var currentSite = await context.SiteContacts.AsNoTracking()
                            .SingleOrDefaultAsync(v => v.SiteCode == siteContact.SiteCode && v.ContactId == siteContact.ContactId);

                        if (currentSite != null)
                        {
                            context.SiteContacts.Update(siteContact);
                        }
                        else
                        {
                            await context.SiteContacts.AddAsync(siteContact);
                        }

                        // Saving inside the loop commits each contact on its own, so contacts
                        // saved before a failure stay saved.
                        await context.SaveChangesAsync();
                    }

                    // retrieve prior list after save
                    localSiteContacts = await context.SiteContacts.AsNoTracking()
                        .Where(v => !remoteSiteContacts
                        .Any(remoteSiteContact => remoteSiteContact.SiteCode == v.SiteCode && remoteSiteContact.ContactId == v.ContactId))
                        .ToListAsync();

                    // remove missing items
                    context.SiteContacts.RemoveRange(localSiteContacts);

                    // The delete step removes every stored contact, across all sites, whose key is
                    // absent from remoteSiteContacts; an empty input therefore clears the table.
                    await context.SaveChangesAsync();
                }
                catch (Exception e)
                {
                    // The error is only logged, so callers see success even when the sync stopped
                    // partway.
                    Logger.Log(e.Message);
                }
            }
        }

    }
}

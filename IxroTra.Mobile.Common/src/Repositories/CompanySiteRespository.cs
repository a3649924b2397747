/*
 * Stores company sites in the local database and merges incoming site changes with the stored
 * ones. Reads resolve a fresh IDatabaseContext, query without tracking, and join customer names in
 * memory. Because RequireTransitionLock returns true, Update serialises writes behind the base
 * class's _stateTransitionLock. It uses LastModified and IsDeleted to decide whether an incoming
 * site replaces the stored row, soft-deletes it, or leaves it as it is. TrackChangeEntries marks
 * each Site entry as Added or Modified depending on whether its SiteCode is already stored.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System.Threading.Tasks;
using IxroTra.Models;
using System.Threading;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity.Attributes;
using Unity;
using System.Linq;
using IxroTra.Mobile.Common.Extensions;

namespace IxroTra.Mobile.Common.Repositories
{
    public class CompanySiteRespository : BaseRepository<Site, string>, ICompanySiteRespository
    {
        /// <summary>
        /// Returns the company's sites with status "A" that are not deleted and have a non-blank
        /// CustomerCode, ordered by SiteCode. Each site gets CustomerName filled from the Customers
        /// table, and a site whose customer is not stored gets a null name. Errors, including
        /// cancellation during the query, give an empty list.
        /// </summary>
        public async Task<List<Site>> GetAllSiteAsync(string companyCode, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var sitesList = await context.Sites.AsNoTracking().Where(s => s.CompanyCode == companyCode && !string.IsNullOrWhiteSpace(s.CustomerCode) && s.Status == "A" && !s.IsDeleted).OrderBy(s => s.SiteCode).ToListAsync(cancellationToken);

                    var customersList = sitesList.Select(s => s.CustomerCode).ToList();
                    // A single query fetches every needed customer; it runs synchronously and does
                    // not take the cancellation token.
                    var customers = context.Customers.AsNoTracking().Where(c => customersList.Contains(c.CustomerCode)).ToList();

                    sitesList.ForEach(s => s.CustomerName = customers.FirstOrDefault(c => c.CustomerCode == s.CustomerCode)?.CustomerName);

                    return sitesList;
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching Site" + ex);
                    return new List<Site>();
                }
            }
        }

        /// <summary>
        /// Unlike GetAllSiteAsync, this applies no status, deletion or customer filter, and
        /// Distinct removes repeated codes.
        /// </summary>
        public async Task<List<string>> GetAllSiteCodesAsync(string companyCode, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    return await context.Sites.AsNoTracking().Where(s => s.CompanyCode == companyCode).Select(s => s.SiteCode).Distinct().ToListAsync(cancellationToken);
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching Site Codes" + ex);
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// All three predicates compare SiteCode only, so a site code identifies one site
        /// regardless of its company.
        /// </summary>
        public override Func<Site, bool> GetFindQuery(Site item)
        {
            return c => c.SiteCode == item.SiteCode;
        }

        protected override Expression<Func<Site, bool>> FindQuery(Site item)
        {
            return c => c.SiteCode == item.SiteCode;
        }

        protected override Expression<Func<Site, bool>> FindQueryById(string siteCode)
        {
            return c => c.SiteCode == siteCode;
        }

        protected override bool RequireTransitionLock()
        {
            return true;
        }

        /// <summary>
        /// A null item returns 0 without taking the lock. The returned count stays 0 on every path,
        /// whichever branch runs.
        /// </summary>
        public override async Task<int> Update(Site item, CancellationToken token)
        {
            if (item == null)
                return default;

            var result = default(int);

            // The lock wait takes no token, so cancellation is only observed after the lock is
            // held. The finally block releases the lock even when that check throws.
            if (RequireTransitionLock())
                await _stateTransitionLock.WaitAsync();

            try
            {
                token.ThrowIfCancellationRequested();

                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    try
                    {
                        // The stored row is read through Read, and whichever instance is chosen
                        // below is attached to this context with Update.
                        var entity = await Read(item.SiteCode, token);

                        if (entity != null)
                        {
                            // A deletion that is newer or equally new wins. Example: with a stored
                            // row at LastModified 10 and an incoming deletion at 12, the stored
                            // row is marked deleted and its time set to 12, and its other values
                            // are kept.
                            if (item.IsDeleted && item.LastModified >= entity.LastModified)
                            {
                                entity.IsDeleted = true;
                                entity.LastModified = item.LastModified;
                                dbContext.Sites.Update(entity);
                            }
                            else if (item.LastModified >= entity.LastModified || (!entity.IsDeleted && !item.IsDeleted))
                            {
                                // Any other incoming change replaces the stored row, unless it is
                                // older than the stored row and either of them is a deletion.
                                dbContext.Sites.Update(item);
                            }
                        }
                        else
                        {
                            await dbContext.Sites.AddAsync(item);
                        }
                        // When neither branch applies, for example an incoming deletion at 8
                        // against a stored row at 10, nothing is attached and this save writes
                        // nothing.
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        // Failures here are logged and swallowed, and the outer finally still
                        // releases the lock.
                        Logger.Log(ex.Message);
                    }

                    return result;
                }
            }
            finally
            {
                if (RequireTransitionLock())
                    _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Each Site entry gets its own short-lived context for a synchronous existence check by
        /// SiteCode. Entries of other types are left unchanged, and if the check throws, the entry
        /// keeps its current state.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var change in entries)
            {
                var entity = change.Entity;
                if (entity is Site site)
                {
                    using (var context = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // A null Sites set counts as not existing, so the entry is marked
                            // Added.
                            var exists = context.Sites != null ? context.Sites.AsNoTracking().Any(c => c.SiteCode == site.SiteCode) : false;
                            if (exists)
                            {
                                change.State = EntityState.Modified;
                            }
                            else
                            {
                                change.State = EntityState.Added;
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
    }
}

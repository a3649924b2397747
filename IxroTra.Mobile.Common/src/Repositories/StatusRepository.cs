/*
 * Reads company statuses and single status codes, using a database context for each call, and
 * keeps incoming Status entries from being inserted twice. The entity key is a single char while
 * the repository's key type is string, so lookups convert between them: FindQuery turns the char
 * into a string and FindQueryById parses it back. Failed reads are logged and answered with an
 * empty list or a blank Status rather than thrown.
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
    public class StatusRepository : BaseRepository<Status, string>, IStatusRepository
    {
        /// <summary>
        /// id must be a boxed string company code. Only lookup statuses that are not deleted are
        /// returned, sorted by description.
        /// </summary>
        public async Task<List<Status>> GetAllStatusForCompanyCodeAsync(object id, CancellationToken token = default)
        {

            using var context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var statuses = await context.Statuses
                   .AsNoTracking()
                   .Where(s => s.CompanyCode == (string)id && s.IsLookup && !s.IsDeleted)
                   .OrderBy(s => s.StatusCodeDescription)
                   .ToListAsync(token);

                return statuses;
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                return new List<Status>();
            }
        }

        /// <summary>
        /// id must be a boxed char, since unboxing a string or any other type to char fails. That
        /// failure, like any other, is logged and yields a new empty Status, whereas a missing code
        /// yields null.
        /// </summary>
        public async override Task<Status> Read(object id, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var workTypeLevelTemplateData = await context.Statuses
                                    .AsNoTracking()
                                    .FirstOrDefaultAsync(s => s.StatusCode == (char)id)
                                    .ConfigureAwait(false);
                    return workTypeLevelTemplateData;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new Status();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as Read but matches on the exact description string. If
        /// descriptions repeat, the first match is returned.
        /// </summary>
        public async Task<Status> ReadByDescription(object id, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var workTypeLevelTemplateData = await context.Statuses
                                    .AsNoTracking()
                                    .FirstOrDefaultAsync(s => s.StatusCodeDescription == (string)id)
                                    .ConfigureAwait(false);
                    return workTypeLevelTemplateData;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new Status();
                }
            }
        }

        /// <summary>
        /// A Status entry whose code already exists is Detached so it is not re-inserted, and a new
        /// code is marked Added. Unlike SiteEquipmentRepository, the check runs with query filters
        /// applied, and every entry, Status or not, is then passed to the base implementation.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                if (entry.Entity is Status status)
                {
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var exists = dbContext.Statuses != null ? dbContext.Statuses.AsNoTracking().Any(s => s.StatusCode == status.StatusCode) : false;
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
                    continue;
                }
            }
            base.TrackChangeEntries(entries);
        }

        protected override Expression<Func<Status, bool>> FindQuery(Status item)
        {
            return FindQueryById(item.StatusCode.ToString());
        }

        protected override Expression<Func<Status, bool>> FindQueryById(string item)
        {
            // char.Parse accepts exactly one character, so "A" gives 'A', while an empty or longer
            // string throws FormatException.
            return a => a.StatusCode == char.Parse(item);
        }

        public override Func<Status, bool> GetFindQuery(Status status)
        {
            return s => s.StatusCode == status.StatusCode;
        }

        /// <summary>
        /// Returning true makes any operation that tests this flag wait on _stateTransitionLock, as
        /// the Delete override in SiteEquipmentRepository does when its flag is set.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return true;
        }

    }
}

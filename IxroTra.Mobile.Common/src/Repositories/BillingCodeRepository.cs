/*
 * Reads billing codes from the local database and supplies the match rules the generic base
 * repository uses for them. Each query resolves a fresh IDatabaseContext from the container, reads
 * without change tracking, and disposes the context on return, so the entities it returns are
 * detached. Cancellation is checked before each query. A failure inside the query is logged and
 * replaced by a fallback value instead of being thrown, and each method uses a different fallback.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using Unity;

namespace IxroTra.Mobile.Common.Repositories
{
    public class BillingCodeRepository : BaseRepository<BillingCode, string>, IBillingCodeRepository
    {
        /// <summary>
        /// companyId must hold a string, because it is cast before the comparison. Results are
        /// sorted by RateDescription. An OperationCanceledException raised during the query is
        /// caught like any other error and yields an empty list.
        /// </summary>
        public async Task<List<BillingCode>> GetAllBillingCodeForCompanyCodeAsync(object companyId, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context.BillingCode.AsNoTracking().Where(s => s.CompanyCode == (string)companyId).OrderBy(bc => bc.RateDescription).ToListAsync(token);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<BillingCode>();
                }
            }
        }

        /// <summary>
        /// Both keys are compared through ToString, so a null argument throws inside the try and is
        /// logged. A missing row gives string.Empty while a failed query gives null, which lets
        /// callers tell the two cases apart.
        /// </summary>
        public async Task<string> GetBillingCodeDescription(object rateCode, object companyCode, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var billingCodeEntity = await context.BillingCode.AsNoTracking().FirstOrDefaultAsync(bc => bc.RateCode == rateCode.ToString() && bc.CompanyCode == companyCode.ToString(), token).ConfigureAwait(false);

                    return billingCodeEntity != null ? billingCodeEntity.RateDescription : string.Empty;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Matches on RateCode alone, so when several companies share a rate code the first row
        /// found is returned. No match gives null, whereas a failure gives an empty BillingCode.
        /// </summary>
        public override async Task<BillingCode> Read(object id, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context.BillingCode.AsNoTracking().FirstOrDefaultAsync(bc => bc.RateCode == id.ToString(), token).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new BillingCode();
                }
            }
        }

        /// <summary>
        /// Unlike FindQuery and FindQueryById below, this in-memory predicate also requires
        /// CompanyCode to match.
        /// </summary>
        public override Func<BillingCode, bool> GetFindQuery(BillingCode item)
        {
            return x => x.RateCode == item.RateCode && x.CompanyCode == item.CompanyCode;
        }

        protected override Expression<Func<BillingCode, bool>> FindQuery(BillingCode item)
        {
            return FindQueryById(item.RateCode);
        }

        protected override Expression<Func<BillingCode, bool>> FindQueryById(string item)
        {
            return x => x.RateCode == item;
        }

        protected override bool RequireTransitionLock()
        {
            return false;
        }
    }
}

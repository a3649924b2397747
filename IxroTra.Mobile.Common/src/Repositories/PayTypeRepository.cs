/*
 * Reads pay types from a database context resolved from the Unity container on each call, without
 * change tracking, and supplies the key-matching expressions that the base repository overrides
 * ask for. Each public query checks the cancellation token before it starts. If the query then
 * throws, it logs the message and returns an empty list or null instead of rethrowing. Only the
 * two lookup methods use company code; the find expressions match on pay type code alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using IxroTra.Mobile.Common.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    public class PayTypeRepository : BaseRepository<PayType, string>, IPayTypeRepository
    {
        public async Task<List<PayType>> GetAllPayTypesForCompanyCodeAsync(string id, CancellationToken token)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Filters by exact company code and sorts by pay type code, so no rows gives
                    // an empty list. A cancellation during ToListAsync throws inside the try, is
                    // caught below, and also ends as an empty list.
                    return await context.PayTypes.AsNoTracking().Where(c => c.CompanyCode == id).OrderBy(c => c.PayTypeCode).ToListAsync(token);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return new List<PayType>();
            }
        }

        public async Task<string> GetPayTypeDescription(object payTypeCode, object companyCode, CancellationToken token)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Both arguments are converted with ToString before comparing, so a null
                    // argument throws NullReferenceException, which is caught below and returned
                    // as null.
                    var payTypes = await context.PayTypes.AsNoTracking().FirstOrDefaultAsync(bc => bc.PayTypeCode == payTypeCode.ToString() && bc.CompanyCode == companyCode.ToString(), token).ConfigureAwait(false); ;
                    // No matching row yields null, the same result as a failed query.
                    return payTypes?.PayTypeDescription;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return null;
            }
        }

        protected override Expression<Func<PayType, bool>> FindQuery(PayType payType)
        {
            return FindQueryById(payType.PayTypeCode);
        }

        protected override Expression<Func<PayType, bool>> FindQueryById(string payTypeCode)
        {
            // Pay type code alone is compared, so rows from different companies that share a code
            // all match.
            return p => p.PayTypeCode == payTypeCode;
        }

        public override Func<PayType, bool> GetFindQuery(PayType payType)
        {
            // In-memory delegate with the same single-code rule as FindQueryById.
            return p => p.PayTypeCode == payType.PayTypeCode;
        }

        protected override bool RequireTransitionLock() => false;
    }
}

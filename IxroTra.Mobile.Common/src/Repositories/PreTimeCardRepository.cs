/*
 * Reads pre time cards that are not soft-deleted and have a work date, either within a pay
 * period's dates or on one payroll date, through a database context resolved from the Unity
 * container on each call. Both queries return an empty list when given no period or
 * DateTime.MinValue, or when the query fails, and they log the failure with its stack trace. For
 * the base repository's find operations, records are matched by SystemId alone.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity;
using System.ComponentModel.DataAnnotations;
using IxroTra.Mobile.Common.Services.Interfaces.Database;

namespace IxroTra.Mobile.Common.Repositories
{
    public class PreTimeCardRepository : BaseRepository<PreTimeCard, string>, IPreTimeCardRepository
    {
        public async Task<List<PreTimeCard>> GetPreTimeCardsForPayPeriod(PayPeriod payPeriod, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                List<PreTimeCard> preTimeCards = new List<PreTimeCard>();
                try
                {
                    // A null pay period skips the query and returns the empty list created above.
                    if (payPeriod != null)
                    {
                        // Runs synchronously with ToList, so the token is only checked before the
                        // query. Both bounds compare dates only and are inclusive, so a period
                        // from the 1st to the 14th includes a card worked late on the 14th.
                        preTimeCards = context.PreTimeCards.AsNoTracking().Where(ptc =>
                            !ptc.IsDeleted &&
                            ptc.WorkDate.HasValue &&
                            ptc.WorkDate.Value.Date >= payPeriod.StartPayPeriodDateTime.Date
                            && ptc.WorkDate.Value.Date <= payPeriod.EndPayPeriodDateTime.Date).ToList();
                    }
                }
                catch (Exception ex)
                {
                    // Reached only after the query started, so payPeriod is non-null here.
                    Logger.Log(" Error in fetching PreTimeCards 'PayPeriod:"+ payPeriod.StartPayPeriodDateTime.ToString()+" - " + payPeriod.EndPayPeriodDateTime.ToString() + "' " +
                        " \n Message: "+ex.Message +
                        " \n StackTrace:" + ex.StackTrace);
                }
                return preTimeCards;
            }
        }

        public async Task<List<PreTimeCard>> GetPreTimeCardsForPayrollDate(DateTime payrollDate, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                List<PreTimeCard> preTimeCards = new List<PreTimeCard>();
                try
                {
                    // DateTime.MinValue is treated as no date, and the empty list is returned.
                    if (payrollDate != DateTime.MinValue)
                    {
                        // Only WorkDate is reduced to its date part, so a payrollDate whose time
                        // is not midnight matches nothing.
                        preTimeCards = await context.PreTimeCards.AsNoTracking().Where(ptc =>
                            !ptc.IsDeleted &&
                            ptc.WorkDate.HasValue &&
                            ptc.WorkDate.Value.Date == payrollDate).ToListAsync(token);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching pretimecards 'payroll date:" + payrollDate.ToString() + "' " +
                        " \n Message: " + ex.Message +
                        " \n StackTrace:" + ex.StackTrace);
                }
                return preTimeCards;
            }
        }

        public override Func<PreTimeCard, bool> GetFindQuery(PreTimeCard item)
        {
            // In-memory form of the SystemId match used by FindQueryById.
            return l => l.SystemId == item.SystemId;
        }

        protected override Expression<Func<PreTimeCard, bool>> FindQuery(PreTimeCard item)
        {
            return FindQueryById(item.SystemId);
        }

        protected override Expression<Func<PreTimeCard, bool>> FindQueryById(string id)
        {
            return a => a.SystemId == id;
        }
        protected override bool RequireTransitionLock() => false;
    }
}

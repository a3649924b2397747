/*
 * Stores pay periods keyed by their start DateTime with transition locking off. A period is found
 * by its start and end times together, while an id lookup compares the start time only, so periods
 * sharing a start would all match it.
 */
using System;
using System.Linq.Expressions;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    public class PayPeriodRepository : BaseRepository<PayPeriod, DateTime>, IPayPeriodRepository
    {
        public override Func<PayPeriod, bool> GetFindQuery(PayPeriod item)
        {
            return (p) => p.StartPayPeriodDateTime == item.StartPayPeriodDateTime
                          && p.EndPayPeriodDateTime == item.EndPayPeriodDateTime;
        }
        protected override Expression<Func<PayPeriod, bool>> FindQuery(PayPeriod item)
        {
            return (p) => p.StartPayPeriodDateTime == item.StartPayPeriodDateTime
                          && p.EndPayPeriodDateTime == item.EndPayPeriodDateTime;
        }

        protected override Expression<Func<PayPeriod, bool>> FindQueryById(DateTime id)
        {
            return (p) => p.StartPayPeriodDateTime == id;
        }

        protected override bool RequireTransitionLock() => false;
    }
}

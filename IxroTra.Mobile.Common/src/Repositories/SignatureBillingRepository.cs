/*
 * Repository for billing headers. All of its lookups match on WorkOrderId: the in-memory delegate,
 * the query expression and the lookup by Guid id. The id passed in is therefore a work order id,
 * and the transition-lock check answers false.
 */
using IxroTra.Models;
using System;

namespace IxroTra.Mobile.Common.Repositories
{
    public class SignatureBillingRepository:BaseRepository<BillingHeader, Guid>, ISignatureBillingRepository
    {
        public override Func<BillingHeader, bool> GetFindQuery(BillingHeader item)
        {
            return  b =>  b.WorkOrderId == item.WorkOrderId;
        }

        protected override System.Linq.Expressions.Expression<Func<BillingHeader, bool>> FindQuery(BillingHeader item)
        {
            return FindQueryById(item.WorkOrderId);
        }

        protected override System.Linq.Expressions.Expression<Func<BillingHeader, bool>> FindQueryById(Guid id)
        {
            return b => b.WorkOrderId == id;
        }
        protected override bool RequireTransitionLock()
        {
            return false;
        }
    }
}

/*
 * Stores BillingHeader records, but finds them by WorkOrderId rather than by a separate id: the
 * delegate, the item expression and the id expression all compare WorkOrderId.
 * RequireTransitionLock returns false, so the base class is told no transition lock is needed.
 */
namespace IxroTra.Entityframework.Repositories;

using System;
using System.Linq.Expressions;
using System.Runtime;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

public class SignatureBillingRepository : BaseRepository<BillingHeader, Guid>, ISignatureBillingRepository
{
    public SignatureBillingRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
    }

    public override Func<BillingHeader, bool> GetFindQuery(BillingHeader item)
    {
        return b => b.WorkOrderId == item.WorkOrderId;
    }

    protected override Expression<Func<BillingHeader, bool>> FindQuery(BillingHeader item)
    {
        // Reuses the id expression so lookup by item and lookup by id stay the same comparison.
        return FindQueryById(item.WorkOrderId);
    }

    protected override Expression<Func<BillingHeader, bool>> FindQueryById(Guid id)
    {
        return (b) => b.WorkOrderId == id;
    }

    protected override bool RequireTransitionLock()
    {
        return false;
    }
}

/*
 * Maps pay periods to the shared repository base, which identifies a period by its start time. The
 * base gets match rules here: a full item matches on both start and end times, while an id matches
 * on the start time alone.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class PayPeriodRepository : BaseRepository<PayPeriod, DateTime>, IPayPeriodRepository
{
    public PayPeriodRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(
        logger, dependencyResolver)
    {
    }

    public override Func<PayPeriod, bool> GetFindQuery(PayPeriod item)
    {
        return p => p.StartPayPeriodDateTime == item.StartPayPeriodDateTime
                    && p.EndPayPeriodDateTime == item.EndPayPeriodDateTime;
    }

    /// <summary>
    /// Same test as GetFindQuery, but as an expression tree, which EF can translate into SQL
    /// instead of running it in memory.
    /// </summary>
    protected override Expression<Func<PayPeriod, bool>> FindQuery(PayPeriod item)
    {
        return p => p.StartPayPeriodDateTime == item.StartPayPeriodDateTime
                    && p.EndPayPeriodDateTime == item.EndPayPeriodDateTime;
    }

    /// <summary>
    /// The DateTime key is treated as the period's start, so two periods sharing a start but with
    /// different ends both match.
    /// </summary>
    protected override Expression<Func<PayPeriod, bool>> FindQueryById(DateTime id)
    {
        return p => p.StartPayPeriodDateTime == id;
    }

    /// <summary>
    /// Returning false makes the base skip its state-transition lock for pay-period writes.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }
}

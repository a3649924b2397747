/*
 * Reads PreTimeCard rows by work date, either for a pay period or for a single payroll date, and
 * gives the base repository match expressions built on SystemId. Each read opens its own
 * dependency scope and reads without tracking. It skips deleted rows and rows with no work date,
 * and on failure it logs the error and returns an empty list.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class PreTimeCardRepository : BaseRepository<PreTimeCard, string>,IPreTimeCardRepository
{
    private readonly IDependencyResolver _dependencyResolver;

    public PreTimeCardRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    public async Task<List<PreTimeCard>> GetPreTimeCardsForPayPeriod(PayPeriod payPeriod, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        List<PreTimeCard> preTimeCards = [];
        try
        {
            // A null pay period returns an empty list without querying.
            if (payPeriod != null)
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                // Both bounds compare dates only and include their end days, so a card at any time
                // on the end date is included. The spread runs the query synchronously, so the
                // token is checked only before it starts.
                preTimeCards = [.. dbContext.PreTimeCards.AsNoTracking()
                                .Where(ptc => !ptc.IsDeleted && ptc.WorkDate.HasValue && ptc.WorkDate.Value.Date >= payPeriod.StartPayPeriodDateTime.Date
                                && ptc.WorkDate.Value.Date <= payPeriod.EndPayPeriodDateTime.Date)];
            }
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching PreTimeCards 'PayPeriod:{payPeriod.StartPayPeriodDateTime.ToString()} - {payPeriod.EndPayPeriodDateTime.ToString()}' " +
                $"\n Message: {e.Message} \n StackTrace:{e.StackTrace}");
        }

        return preTimeCards;
    }

    public async Task<List<PreTimeCard>> GetPreTimeCardsForPayrollDate(DateTime payrollDate, CancellationToken token = default)    {    
        using var scope = _dependencyResolver.CreateScope();    
        token.ThrowIfCancellationRequested();    
        List<PreTimeCard> preTimeCards = [];    
        try    
        {    
            // DateTime.MinValue returns an empty list without querying.
            if (payrollDate != DateTime.MinValue)    
            {    
                var dbContext = scope.Resolve<IDatabaseContext>();    
    
                // Work dates are cut to midnight but payrollDate is used as given, so a
                // payrollDate with a time of day matches no row.
                preTimeCards = (await dbContext.PreTimeCards.AsNoTracking().    
                                Where(ptc => !ptc.IsDeleted && (ptc.WorkDate.HasValue &&  
                                ptc.WorkDate.Value.Date == payrollDate)).    
                                ToListAsync(token));    
            }    
        }    
        catch (Exception e)    
        {    
            Logger.Log($" Error in fetching pretimecards 'payroll date:{payrollDate.ToString()}' " +    
                $"\n Message: {e.Message} \n StackTrace:{e.StackTrace}");    
        }    
    
        return preTimeCards;    
    }
    /// <summary>
    /// SystemId is the only identity used here: GetFindQuery, FindQuery and FindQueryById all match
    /// on it alone.
    /// </summary>
    public override Func<PreTimeCard, bool> GetFindQuery(PreTimeCard item)
    {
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

    /// <summary>
    /// With false, the base repository's transition lock is not used for PreTimeCard writes.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }
}

/*
 * Reads and matches work order types keyed by their string TypeCode, on top of a generic base
 * repository. The listing method opens its own dependency scope per call, reads every type
 * untracked and ordered by Description, and returns an empty list if resolving or querying throws.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class WorkOrderTypeRepository : BaseRepository<WorkOrderType, string>, IWorkOrderTypeRepository
{
    private readonly IDependencyResolver _dependencyResolver;
    public WorkOrderTypeRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    public async Task<List<WorkOrderType>> GetWorkOrderTypesAsync(CancellationToken token)
    {
        // The scope, and the context resolved from it, is disposed when the method returns.
        using var scope = _dependencyResolver.CreateScope();
        // Cancellation requested before the query propagates to the caller, while cancellation
        // during ToListAsync is caught below and yields an empty list.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.WorkOrderTypes.AsNoTracking().OrderBy(wt => wt.Description).ToListAsync(token);
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }
    
    /// <summary>
    /// An in-memory delegate that mirrors FindQuery, with both matching on TypeCode alone.
    /// </summary>
    public override Func<WorkOrderType, bool> GetFindQuery(WorkOrderType item)
    {
        return t => t.TypeCode == item.TypeCode;
    }

    protected override System.Linq.Expressions.Expression<Func<WorkOrderType, bool>> FindQuery(WorkOrderType item)
    {
        return FindQueryById(item.TypeCode);
    }

    protected override System.Linq.Expressions.Expression<Func<WorkOrderType, bool>> FindQueryById(string id)
    {
        return t => t.TypeCode == id;
    }

    protected override bool RequireTransitionLock()
    {
        return false;
    }
}

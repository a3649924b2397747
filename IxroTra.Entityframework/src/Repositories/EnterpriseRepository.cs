/*
 * Stores Enterprise rows keyed by int on top of BaseRepository and finds the default enterprise.
 * The match predicates compare Id only, and the transition lock is turned off.
 */
using System.Linq.Expressions;
using System.Threading;

using Microsoft.EntityFrameworkCore;

using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class EnterpriseRepository : BaseRepository<Enterprise, int>, IEnterpriseRepository
{
    private readonly IDependencyResolver _dependencyResolver;
    public EnterpriseRepository(ILogger logger,IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Returns the first enterprise the query yields, with no ordering applied. It returns null
    /// when the table is empty, and also when the query fails after the error has been logged.
    /// </summary>
    public async Task<Enterprise> GetDefaultEnterprise(CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.Enterprises.FirstOrDefaultAsync();
            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return null;
        }
    }
    
    public override Func<Enterprise, bool> GetFindQuery(Enterprise item)
    {
        return e => e.Id == item.Id;
    }

    /// <summary>
    /// Matches on Id alone, the same test GetFindQuery applies in memory.
    /// </summary>
    protected override Expression<Func<Enterprise, bool>> FindQuery(Enterprise item)
    {
        return FindQueryById(item.Id);
    }

    protected override Expression<Func<Enterprise, bool>> FindQueryById(int id)
    {
        return e => e.Id == id;
    }

    protected override bool RequireTransitionLock()
    {
        return false;
    }
}

/*
 * Reads pay types, which carry a company code, a pay-type code and a description, through a fresh
 * dependency scope and database context for each query. Both read methods log failures and return
 * empty results instead of throwing. The base class's matching rules use the pay-type code alone
 * and ignore the company code.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class PayTypeRepository : BaseRepository<PayType, string>, IPayTypeRepository
{
    /// <summary>
    /// Held here as well as in the base so this class's own queries can open their own scopes.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public PayTypeRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger,
        dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Returns the company's pay types sorted by PayTypeCode without change tracking. Cancellation
    /// before the try reaches the caller, but cancellation or any other error during the query is
    /// logged and yields an empty list.
    /// </summary>
    public async Task<List<PayType>> GetAllPayTypesForCompanyCodeAsync(string id, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.PayTypes.AsNoTracking()
                .Where(c => c.CompanyCode == id)
                .OrderBy(c => c.PayTypeCode)
                .ToListAsync(token);

            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<PayType>();
        }
    }

    /// <summary>
    /// The codes arrive as objects and are compared through ToString, so a null argument throws
    /// inside the try and returns an empty string. When no row matches, a new PayType stands in,
    /// and a null description also becomes an empty string.
    /// </summary>
    public async Task<string> GetPayTypeDescription(object payTypeCode, object companyCode, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var payType = await dbContext.PayTypes.AsNoTracking()
                              .FirstOrDefaultAsync(bc => bc.PayTypeCode == payTypeCode.ToString() && bc.CompanyCode == companyCode.ToString(), token)
                              .ConfigureAwait(false) ?? new PayType();
            return payType?.PayTypeDescription ?? string.Empty;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return string.Empty;
        }
    }

    /// <summary>
    /// Delegates to the id query, so any two pay types with the same code match whatever their
    /// company.
    /// </summary>
    protected override Expression<Func<PayType, bool>> FindQuery(PayType payType)
    {
        return FindQueryById(payType.PayTypeCode);
    }

    protected override Expression<Func<PayType, bool>> FindQueryById(string payTypeCode)
    {
        return p => p.PayTypeCode == payTypeCode;
    }

    /// <summary>
    /// In-memory counterpart of FindQuery with the same code-only test.
    /// </summary>
    public override Func<PayType, bool> GetFindQuery(PayType payType)
    {
        return p => p.PayTypeCode == payType.PayTypeCode;
    }

    protected override bool RequireTransitionLock()
    {
        return false;
    }


}

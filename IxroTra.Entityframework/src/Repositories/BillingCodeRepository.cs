/*
 * Reads billing codes from the database, either for one company or by rate code, and supplies the
 * match expressions the base repository uses for this entity. Each query method opens its own
 * dependency scope, checks the token, resolves a fresh IDatabaseContext from that scope and runs
 * an untracked query, so the returned entities are not attached to any context. Failures are
 * logged and replaced by a fallback value instead of being thrown: an empty list, null, or a new
 * empty BillingCode, depending on the method.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class BillingCodeRepository : BaseRepository<BillingCode, string>, IBillingCodeRepository
{
    private readonly IDependencyResolver _dependencyResolver;
    private readonly ILogger _logger;

    public BillingCodeRepository(ILogger logger, IDependencyResolver dependencyResolver)
        : base(logger, dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Returns the company's billing codes sorted by RateDescription. The token is checked once
    /// before the try. A cancellation raised later, during the query, is an Exception, so it is
    /// caught, logged and answered with an empty list.
    /// </summary>
    public async Task<List<BillingCode>> GetAllBillingCodeForCompanyCodeAsync(object companyId, CancellationToken token = new CancellationToken())
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                return await dbContext.BillingCode
                        .AsNoTracking()
                        .Where(s => s.CompanyCode == (string)companyId)
                        .OrderBy(bc => bc.RateDescription)
                        .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);

                return new List<BillingCode>();
            }
        }
    }

    public async Task<string> GetBillingCodeDescription(object rateCode, object companyCode, CancellationToken token)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                var billingCode = await dbContext.BillingCode
                                            .AsNoTracking()
                                            .FirstOrDefaultAsync(bc => bc.RateCode == rateCode.ToString()
                                                                        && bc.CompanyCode == companyCode.ToString(),
                                                                    token)
                                                         .ConfigureAwait(false);

                // When no row matches, the result is an empty string. When the query throws, the
                // catch returns null, so callers can tell the two cases apart.
                return billingCode != null ? billingCode?.RateDescription : string.Empty;
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);

                return null;
            }
        }
    }

    /// <summary>
    /// Matches on RateCode alone and ignores CompanyCode. No match returns null, while an error
    /// returns a new, empty BillingCode.
    /// </summary>
    public override async Task<BillingCode> Read(object id, CancellationToken token)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                var billingCode = await dbContext.BillingCode
                                            .AsNoTracking()
                                            .FirstOrDefaultAsync(bc => bc.RateCode == id.ToString(), token).ConfigureAwait(false);

                return billingCode;
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);

                return new BillingCode();
            }
        }
    }

    /// <summary>
    /// Unlike FindQuery and FindQueryById, this in-memory predicate also requires CompanyCode to
    /// match, so two codes that share a RateCode under different companies stay distinct here.
    /// </summary>
    public override Func<BillingCode, bool> GetFindQuery(BillingCode item)
    {
        return (x) => x.RateCode == item.RateCode && x.CompanyCode == item.CompanyCode;
    }

    protected override Expression<Func<BillingCode, bool>> FindQuery(BillingCode item)
    {
        return FindQueryById(item.RateCode);
    }
    protected override Expression<Func<BillingCode, bool>> FindQueryById(string item)
    {
        return x => x.RateCode == item;
    }

    protected override bool RequireTransitionLock() => false;
}

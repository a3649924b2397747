/*
 * Keeps site service contracts in the local database in step with a remote set and lists the
 * contracts that are current for a site. Each call resolves a fresh IDatabaseContext from its own
 * dependency scope, which is disposed when the call ends. The upsert keys contracts on
 * ServiceContractCode together with ServiceContractSiteCode. Local rows are never deleted; they
 * are hidden by clearing IsLookup. Any error is logged and replaced by an empty result or a silent
 * return, and bulk merges go through RepositoryMerge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class SiteServiceContractRepository : ISiteServiceContractRepository
{
    private readonly ILogger _logger;
    /// <summary>
    /// Each method creates its own scope from this, so no context outlives a call.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public SiteServiceContractRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }
    
    public async Task UpsertSiteServiceContracts(IEnumerable<SiteServiceContract> remoteServiceContracts, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        // The token is checked once, before the database is touched.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Loaded untracked only for key comparison; the remote objects are what get added or
            // updated.
            var localServiceContracts = await dbContext.SiteServiceContract.AsNoTracking().ToListAsync();

            // New and existing are exact complements on the (code, site code) pair, so each remote
            // contract is either inserted or overwritten as Modified.
            var serviceContractsNewToLocal = remoteServiceContracts.Where(st => !localServiceContracts.Any(l => l.ServiceContractCode == st.ServiceContractCode && l.ServiceContractSiteCode == st.ServiceContractSiteCode)).ToList();
            var serviceContractsExistsInLocal = remoteServiceContracts.Where(st => localServiceContracts.Any(l => l.ServiceContractCode == st.ServiceContractCode && l.ServiceContractSiteCode == st.ServiceContractSiteCode)).ToList();

            await dbContext.SiteServiceContract.AddRangeAsync(serviceContractsNewToLocal);
            dbContext.SiteServiceContract.UpdateRange(serviceContractsExistsInLocal);
            // Adds and updates are committed before any deactivation is computed.
            await dbContext.SaveChangesAsync();

            // Only sites that appear in the remote set are pruned. Example: local lookups (C1,S1),
            // (C2,S1) and (C3,S2) with remote (C1,S1) clears IsLookup on C2 only; C3 is left alone
            // because S2 is absent from the remote data.
            var nonLookupServiceContracts = localServiceContracts.Where(st => st.IsLookup
                && remoteServiceContracts.Any(r => r.ServiceContractSiteCode == st.ServiceContractSiteCode)
                && !remoteServiceContracts
                    .Any(remoteItem => remoteItem.ServiceContractCode == st.ServiceContractCode 
                    && remoteItem.ServiceContractSiteCode == st.ServiceContractSiteCode)).ToList();
            
            if (!nonLookupServiceContracts.IsNullOrEmpty())
            {
                nonLookupServiceContracts.ForEach((w) => w.IsLookup = false);
                dbContext.SiteServiceContract.UpdateRange(nonLookupServiceContracts);
                // This second save is independent, so a failure here leaves the first batch in
                // place.
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception e)
        {
            // Errors are only logged; the caller cannot tell a partial upsert from a full one.
            _logger.Log(e.Message);
        }
    }
    /// <summary>
    /// Only lookup contracts for this site that are current today are returned, sorted by
    /// ServiceContractCode; any exception gives an empty list.
    /// </summary>
    public async Task<IEnumerable<SiteServiceContract>> GetSiteServiceContracts(string siteCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            
            // A contract is listed while today falls in its date window; a null BeginDate means
            // open start and a null EndDate means open end.
            var serviceContracts =  await dbContext.SiteServiceContract
                .AsNoTracking()
                .Where(sc => sc.ServiceContractSiteCode == siteCode 
                && sc.IsLookup 
                && (sc.BeginDate == null || sc.BeginDate <= DateTime.Today)
                && (sc.EndDate == null || sc.EndDate >= DateTime.Today))
                .OrderBy(v => v.ServiceContractCode)
                .ToListAsync();

            return serviceContracts;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<SiteServiceContract>();
        }
    }

    /// <summary>
    /// Hands localItems as given and false as the flag to RepositoryMerge.Merge.
    /// </summary>
    public Task<string> DeltaMerge(List<SiteServiceContract> remoteItems, List<SiteServiceContract> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    /// <summary>
    /// Passes null for the local list and true as the flag.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteServiceContract> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// The local list comes first in this signature but second in the Merge call, and null becomes
    /// an empty list.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteServiceContract> localItems, List<SiteServiceContract> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

/*
 * Reads and synchronises site equipment types in the local database. Every method opens its own
 * dependency scope, resolves an IDatabaseContext from it and disposes both when the method
 * returns, so no context or tracked entity is shared between calls. Read methods query without
 * tracking and turn any exception into a logged empty or blank result. The upsert matches rows on
 * the pair of SystemType and CompanyCode, and bulk merges are handed to RepositoryMerge.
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

public class SiteEquipmentTypeRepository : ISiteEquipmentTypeRepository
{
    private readonly ILogger _logger;
    /// <summary>
    /// Source of the per-call scopes; the repository keeps no database context of its own.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public SiteEquipmentTypeRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    public async Task<IEnumerable<SiteEquipmentType>> GetSiteEquipmentTypes(string companyCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        // Cancellation is checked here, before any query runs; an exception thrown by the query
        // itself is caught below and gives an empty list.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Only lookup rows for the given company are returned, sorted by SystemType.
            return await dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .Where(v => v.CompanyCode == companyCode && v.IsLookup)
                .OrderBy(v => v.SystemType)
                .ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<SiteEquipmentType>();
        }
    }

    public async Task<SiteEquipmentType> GetSiteEquipmentType(string systemType, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var siteEquipmentType = await dbContext.SiteEquipmentTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(v => v.SystemType == systemType)
                .ConfigureAwait(false);
            // This is null when no row has this SystemType, whereas a failure returns a new blank
            // instance, so callers see two different shapes of "nothing".
            return siteEquipmentType;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new SiteEquipmentType();
        }
    }

    public async Task UpsertSiteEquipmentTypes(IEnumerable<SiteEquipmentType> remoteSiteEquipmentTypes, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // The whole table is loaded untracked, so it serves only as a list of keys; the remote
            // objects are the ones that get attached and saved.
            var localSiteEquipmentTypes = await dbContext.SiteEquipmentTypes.AsNoTracking().ToListAsync();

            // A remote item is new when no local row shares both its SystemType and CompanyCode;
            // the next query takes the exact complement, so each remote item lands in one list
            // only.
            var siteEquipmentTypesNewToLocal = remoteSiteEquipmentTypes.Where(st => !localSiteEquipmentTypes.Any(l => l.SystemType == st.SystemType && l.CompanyCode == st.CompanyCode)).ToList();

            var siteEquipmentTypesExistsInLocal = remoteSiteEquipmentTypes.Where(st => localSiteEquipmentTypes.Any(l => l.SystemType == st.SystemType && l.CompanyCode == st.CompanyCode)).ToList();

            await dbContext.SiteEquipmentTypes.AddRangeAsync(siteEquipmentTypesNewToLocal);
            // UpdateRange attaches the matched remote objects as Modified, so all of their columns
            // overwrite the stored values.
            dbContext.SiteEquipmentTypes.UpdateRange(siteEquipmentTypesExistsInLocal);
            await dbContext.SaveChangesAsync();

            // Local lookup rows that are missing from the remote set are switched off, not
            // deleted. Example: local lookups A and B with remote B and C gives C added, B updated
            // and A saved with IsLookup false.
            var nonLookupEquipmentTypes = localSiteEquipmentTypes.Where(st => st.IsLookup && !remoteSiteEquipmentTypes.Any(remoteItem => remoteItem.SystemType == st.SystemType && remoteItem.CompanyCode == st.CompanyCode)).ToList();
            if (!nonLookupEquipmentTypes.IsNullOrEmpty())
            {
                nonLookupEquipmentTypes.ForEach((w)=>w.IsLookup = false);
                dbContext.SiteEquipmentTypes.UpdateRange(nonLookupEquipmentTypes);
                // This is a separate save, so the adds and updates above are already stored when
                // it runs.
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception e)
        {
            // Failures are logged and swallowed, so the caller gets no signal that the upsert
            // stopped.
            _logger.Log(e.Message);
        }
    }

    /// <summary>
    /// Passes localItems unchanged and false as the flag argument of RepositoryMerge.Merge.
    /// </summary>
    public Task<string> DeltaMerge(List<SiteEquipmentType> remoteItems, List<SiteEquipmentType> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    /// <summary>
    /// Passes null for the local list and true as the flag.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteEquipmentType> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// Takes localItems first but hands it to Merge after remoteItems, and replaces a null list
    /// with an empty one.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteEquipmentType> localItems, List<SiteEquipmentType> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

/*
 * Keeps a local table of site equipment makes and models in step with a remote list, and serves
 * company-filtered lookups of it through Entity Framework Core. Every method opens its own
 * dependency scope and resolves a fresh IDatabaseContext from it. Queries use AsNoTracking, so
 * nothing stays attached between calls. Errors inside the try blocks are logged by message only:
 * lookups then return an empty list, and the upsert returns without saving. The merge methods
 * forward to RepositoryMerge.Merge with different flags and lists.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class SiteEquipmentMakeRepository : ISiteEquipmentMakeRepository, ISyncableModelRepository<SiteEquipmentMake>
{
    
    private readonly ILogger _logger;
    /// <summary>
    /// Used to open a scope per call instead of holding one database context for the lifetime of
    /// the repository.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public SiteEquipmentMakeRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    public async Task UpsertSiteEquipmentMakes(IEnumerable<SiteEquipmentMake> remoteSiteEquipmentMakes,
        CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        // This check sits before the try block, so a cancelled token throws
        // OperationCanceledException to the caller instead of being logged.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>(); 
            // The whole table is loaded, and the key matching below runs in memory over this list.
            var localSiteEquipmentMakes = await dbContext.SiteEquipmentMake.AsNoTracking().ToListAsync();

            // Rows are matched on Make, Model and CompanyCode together; a remote row differing in
            // any one of them counts as new.
            var siteEquipmentMakesNewToLocal = remoteSiteEquipmentMakes.Where(m=> !localSiteEquipmentMakes.Any(l=> l.Make == m.Make && l.Model == m.Model && l.CompanyCode == m.CompanyCode)).ToList();
            var siteEquipmentMakesExistsInLocal = remoteSiteEquipmentMakes.Where(m=> localSiteEquipmentMakes.Any(l=> l.Make == m.Make && l.Model == m.Model && l.CompanyCode == m.CompanyCode)).ToList();
            
            await dbContext.SiteEquipmentMake.AddRangeAsync(siteEquipmentMakesNewToLocal);
            // The local rows were read with AsNoTracking, so the context has no loaded copies that
            // would clash when the remote instances are attached as modified.
            dbContext.SiteEquipmentMake.UpdateRange(siteEquipmentMakesExistsInLocal);

            var siteEquipmentMakesNotInRemote = localSiteEquipmentMakes.Where(m => !remoteSiteEquipmentMakes.Any(remote => 
                remote.Make == m.Make && 
                remote.Model == m.Model && 
                remote.CompanyCode == m.CompanyCode
            )).ToList();
            
            // Local rows absent from the remote list are deleted, so an empty remote list removes
            // every local row.
            dbContext.SiteEquipmentMake.RemoveRange(siteEquipmentMakesNotInRemote);
            
            // Adds, updates and deletes are committed by this single call; if it throws, the catch
            // block only logs the message.
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
        }
    }
    
    
    public async Task<List<SiteEquipmentMake>> GetModelsForMake(string companyCode, string make, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>(); 
            // Only rows for this company and make that have a non-empty model are returned.
            return await dbContext.SiteEquipmentMake.AsNoTracking()
                .Where(m=>m.CompanyCode == companyCode && m.Make == make && !string.IsNullOrEmpty(m.Model)).OrderBy(m=>m.Make).ToListAsync(cancellationToken: token);
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<SiteEquipmentMake>();
        }
    }
    
    public async Task<List<SiteEquipmentMake>> GetAllMakes(string companyCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>(); 
            // Unlike GetMakesForCompany, this does not group, so a make appears once per model
            // row.
            var result =  await dbContext.SiteEquipmentMake.AsNoTracking().Where(x=>x.CompanyCode == companyCode && !string.IsNullOrEmpty(x.Make)).ToListAsync(cancellationToken: token);
    
            return  result;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<SiteEquipmentMake>();
        }
    }

    public async Task<List<SiteEquipmentMake>> GetMakeForModel(SiteEquipmentMake make, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>(); 
            var result = await dbContext.SiteEquipmentMake.AsNoTracking()
                .Where(x => x.CompanyCode == make.CompanyCode && !string.IsNullOrEmpty(x.Model) && !string.IsNullOrEmpty(x.Make)).ToListAsync(cancellationToken: token);
    
            // The result holds one entry per distinct make, sorted by make. For example, with rows
            // (Acme, X), (Acme, Y) and (Bolt, Z), passing (Acme, Y) gives [(Acme, Y), (Bolt, Z)].
            var makeList = result
                .GroupBy(item => item.Make)
                .Select(group => {
                    var groupList = group.ToList();
                    // If the key matches make.Make, return the entry with Model == make.Model
                    if (group.Key == make.Make) {
                        // Within the caller's make, the row with the caller's model is preferred.
                        // If there is none, the passed-in object itself is returned, so that make
                        // keeps the caller's model.
                        return groupList.FirstOrDefault(x => x.Make == group.Key && x.Model == make.Model) ?? make;
                    }
                    // Any other make is represented by the first row of its group.
                    return groupList.FirstOrDefault(x => x.Make == group.Key);
                })
                .OrderBy(p => p.Make)
                .ToList();
            
            return makeList;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<SiteEquipmentMake>();
        }
    }


    public async Task<List<SiteEquipmentMake>> GetMakesForCompany(string company, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>(); 
            var result = await dbContext.SiteEquipmentMake.AsNoTracking()
                .Where(x => x.CompanyCode == company && !string.IsNullOrEmpty(x.Make)).ToListAsync(cancellationToken: token);
    
            var makeList = result
                .GroupBy(item => item.Make)
                .Select(group =>
                {
                    var groupList = group.ToList();
                    // One row per make is kept, the first in its group.
                    return groupList.FirstOrDefault(x => x.Make == group.Key);
                })
                .OrderBy(p => p.Make)
                .ToList();
            
            return makeList;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<SiteEquipmentMake>();
        }
    }

    /// <summary>
    /// Passes the local list with the flag false and no further argument.
    /// </summary>
    public Task<string> DeltaMerge(List<SiteEquipmentMake> remoteItems, List<SiteEquipmentMake> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<SiteEquipmentMake> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// The local list comes first in this overload but goes to Merge second. A null local list is
    /// replaced with an empty one.
    /// </summary>
    public Task<string> SimpleMerge(List<SiteEquipmentMake> localItems, List<SiteEquipmentMake> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

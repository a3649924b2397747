/*
 * Synchronises the warehouse and warehouse-item tables with remote data and reads them back for
 * lookups. Each method resolves IDatabaseContext from its own scope, logs any exception and
 * returns an empty or default result instead of throwing. Warehouses are matched on WarehouseCode
 * plus CompanyCode, and local warehouses missing remotely are kept but lose their IsLookup flag,
 * which GetWarehouses filters on. MergeWarehouseItems compares caller-supplied remote and local
 * item lists on company, warehouse and item code and returns the created, updated and deleted
 * items with a summary message.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Entityframework.Repositories;

public class WarehouseRepository : IWarehouseRepository
{
    private readonly ILogger _logger;
    private readonly IAppSettingService _appSettingService;
    private readonly IDependencyResolver _dependencyResolver;

    public WarehouseRepository(ILogger logger, IAppSettingService appSettingService, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _appSettingService = appSettingService;
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Example: local (W1,C1),(W2,C1) and remote (W1,C1) give W1 overwritten with the remote
    /// values, and W2 kept with IsLookup set to false, so GetWarehouses no longer lists it.
    /// </summary>
    public async Task UpsertWarehouses(IEnumerable<Warehouse> remoteWarehouses, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            // The rows are loaded untracked, which is why the demoted warehouses must be attached
            // again with UpdateRange before their flag change can be saved.
            List<Warehouse> localWarehouses = await dbContext.Warehouses.AsNoTracking().ToListAsync();
            List<Warehouse> warehousesNewToLocal = remoteWarehouses.Where(w => !localWarehouses.Any(t => t.WarehouseCode == w.WarehouseCode && t.CompanyCode == w.CompanyCode)).ToList();
            List<Warehouse> warehousesExistsInLocal = remoteWarehouses.Where(v => localWarehouses.Any(l => l.WarehouseCode == v.WarehouseCode && l.CompanyCode == v.CompanyCode)).ToList();
            await dbContext.Warehouses.AddRangeAsync(warehousesNewToLocal);
            dbContext.Warehouses.UpdateRange(warehousesExistsInLocal);
            // The first save commits adds and updates; the IsLookup changes below go in a second
            // save, so a failure there leaves the first changes in place.
            await dbContext.SaveChangesAsync();

            // Data-only warehouse codes no longer delivered remotely are removed from the lookup
            var nonLookupWarehouses = localWarehouses.Where(w => !remoteWarehouses.Any(remoteWarehouse => remoteWarehouse.WarehouseCode == w.WarehouseCode && remoteWarehouse.CompanyCode == w.CompanyCode)).ToList();
            // When every local warehouse is still delivered remotely, the extra update and save
            // are skipped.
            if (!nonLookupWarehouses.IsNullOrEmpty())
            {
                nonLookupWarehouses.ForEach(w => w.IsLookup = false);
                dbContext.Warehouses.UpdateRange(nonLookupWarehouses);
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
        }
    }

    /// <summary>
    /// Returns only the company's warehouses still flagged IsLookup, ordered by Description;
    /// failures yield an empty list.
    /// </summary>
    public async Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Warehouses.AsNoTracking().Where(w => w.CompanyCode == companyCode && w.IsLookup).OrderBy(w => w.Description).ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<Warehouse>();
        }
    }

    /// <summary>
    /// Reads Item rows from the WarehouseItems set for one company and warehouse, ordered by
    /// ItemCode; failures yield an empty list.
    /// </summary>
    public async Task<IEnumerable<Item>> GetWarehouseItems(string companyCode, string warehouseCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.WarehouseItems.AsNoTracking().Where(wi => wi.CompanyCode == companyCode && wi.WarehouseCode == warehouseCode).OrderBy(w => w.ItemCode).ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<Item>();
        }
    }

    /// <summary>
    /// Matches on WarehouseCode alone, so if the code exists in several companies the description
    /// comes from whichever row the query returns first; a missing warehouse or an error gives an
    /// empty string.
    /// </summary>
    public async Task<string> GetWarehouseDescription(string warehouseCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            var warehouse = await dbContext.Warehouses.AsNoTracking().FirstOrDefaultAsync(w => w.WarehouseCode == warehouseCode).ConfigureAwait(false);
            return warehouse is not null ? warehouse.Description : string.Empty;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return string.Empty;
        }
    }

    /// <summary>
    /// Both lists come from the caller and are not read from the database, so deletions are based
    /// on the local list passed in. With both lists empty, only a message is returned; with only
    /// remote items, all are inserted; with only local items, all are deleted; otherwise the lists
    /// are compared item by item.
    /// </summary>
    public async Task<MergeResult<Item>> MergeWarehouseItems(IEnumerable<Item> remoteWarehouseItems, IEnumerable<Item> localWarehouseItems, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            // Nothing to merge. 
            if (remoteWarehouseItems.IsNullOrEmpty() && localWarehouseItems.IsNullOrEmpty())
            {
                return new MergeResult<Item> { MergeMessage = "Nothing to merge. Finishing" };
            }

            // Remote contains items. Local DB is empty. So copy ALL remote items to local
            if (remoteWarehouseItems.Any() && !localWarehouseItems.Any())
            {
                // Every remote item is inserted without any comparison, which relies on the local
                // table holding none of them.
                await dbContext.WarehouseItems.AddRangeAsync(remoteWarehouseItems, token);
                await dbContext.SaveChangesAsync();
                return new MergeResult<Item> { MergeMessage = $"Created all local Warehouse items. Count: {remoteWarehouseItems.Count()}", CreatedItems = remoteWarehouseItems.ToList() };
            }

            var mergeResult = new MergeResult<Item>();

            // Local Contains Item. Remote does not have any items. So Delete all local items
            if (!remoteWarehouseItems.Any() && localWarehouseItems.Any())
            {
                dbContext.WarehouseItems.RemoveRange(localWarehouseItems);
                await dbContext.SaveChangesAsync();
                mergeResult.DeletedItems.AddRange(localWarehouseItems);
                mergeResult.MergeMessage = $"Deleted all local Warehouse Items. Count: {localWarehouseItems.Count()}";
                return mergeResult;
            }

            // These queries are deferred, so they are evaluated again each time they are
            // enumerated below. Each evaluation compares every remote item with every local item.
            // Example: remote {A,B} and local {B,C} give A as new and B as existing.
            var warehouseItemsNewToLocal = remoteWarehouseItems.Where(r => !localWarehouseItems.Any(l => l.CompanyCode == r.CompanyCode && l.WarehouseCode == r.WarehouseCode && l.ItemCode == r.ItemCode));
            var warehouseItemsExistsInLocal = remoteWarehouseItems.Where(r => localWarehouseItems.Any(l => l.CompanyCode == r.CompanyCode && l.WarehouseCode == r.WarehouseCode && l.ItemCode == r.ItemCode));

            await dbContext.WarehouseItems.AddRangeAsync(warehouseItemsNewToLocal);
            dbContext.WarehouseItems.UpdateRange(warehouseItemsExistsInLocal);
            mergeResult.UpdatedItems.AddRange(warehouseItemsExistsInLocal);
            mergeResult.CreatedItems.AddRange(warehouseItemsNewToLocal);

            // Continuing the example, C is deleted, and the message reads "Deleted (1), Updated
            // (1), Created (1)".
            var itemsToDelete = localWarehouseItems.Where(localItem => !remoteWarehouseItems.Any(remoteItem => remoteItem.CompanyCode == localItem.CompanyCode && remoteItem.WarehouseCode == localItem.WarehouseCode && remoteItem.ItemCode == localItem.ItemCode));
            if (itemsToDelete.Any())
            {
                dbContext.WarehouseItems.RemoveRange(itemsToDelete);
                mergeResult.DeletedItems.AddRange(itemsToDelete);
            }

            // In this branch a single save commits the inserts, updates and deletes together,
            // while the earlier branches save only their single kind of change.
            await dbContext.SaveChangesAsync();
            mergeResult.MergeMessage = $"Merge results for Warehouse Items : Deleted ({mergeResult.DeletedItems.Count}), Updated ({mergeResult.UpdatedItems.Count}), Created ({mergeResult.CreatedItems.Count})";
            return mergeResult;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            // The failure message reports only the remote item count.
            return new MergeResult<Item> { MergeMessage = $"Exception while merging warehouse Items : Count = {remoteWarehouseItems.Count()}" };
        }
    }

    /// <summary>
    /// Passes the caller's local list together with false, whereas both SimpleMerge overloads pass
    /// true.
    /// </summary>
    public Task<string> DeltaMerge(List<Warehouse> remoteItems, List<Warehouse> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<Warehouse> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// The parameters here come local first and then remote, the reverse of DeltaMerge; a null
    /// local list is sent as an empty list.
    /// </summary>
    public Task<string> SimpleMerge(List<Warehouse> localItems, List<Warehouse> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

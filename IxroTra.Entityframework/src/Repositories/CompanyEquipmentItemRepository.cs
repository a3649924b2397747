/*
 * Keeps a local table of company equipment items in step with a remote list and answers lookups
 * against it. The lookup reads return only rows whose IsLookup flag is true. The upsert clears
 * that flag on local rows missing from the remote list instead of deleting them, so those rows
 * drop out of lookups but stay in the table. Every method opens its own dependency scope and
 * resolves a fresh IDatabaseContext, and errors are logged and swallowed with a fallback result.
 * The merge methods forward to RepositoryMerge.Merge with different argument combinations.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class CompanyEquipmentItemRepository : ICompanyEquipmentItemRepository
{
    public ILogger _logger;
    private readonly IAppSettingService _appSettingService;
    private readonly IDependencyResolver _dependencyResolver;

    public CompanyEquipmentItemRepository(ILogger logger, IAppSettingService appSettingService, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _appSettingService = appSettingService;
        _dependencyResolver = dependencyResolver;
    }

    public async Task<List<CompanyEquipmentItem>> GetAllCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = new CancellationToken())
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                return await dbContext.CompanyEquipmentItems
                            .AsNoTracking()
                            .Where(cei => cei.CompanyCode == companyCode && cei.IsLookup)
                            .ToListAsync();
            }
            catch (Exception e)
            {
                _logger.Log(e.Message);

                return new List<CompanyEquipmentItem>();
            }
        }
    }

    /// <summary>
    /// Returns null when no lookup row matches, and a new, empty CompanyEquipmentItem when the
    /// query throws.
    /// </summary>
    public async Task<CompanyEquipmentItem> GetCompanyEquipmentAsync(string companyCode, string equipmentCode, CancellationToken token = new CancellationToken())
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                return await dbContext.CompanyEquipmentItems
                            .AsNoTracking()
                            .Where(cei => cei.CompanyCode == companyCode && cei.CompanyEquipmentItemCode == equipmentCode && cei.IsLookup)
                            .FirstOrDefaultAsync();
            }
            catch (Exception e)
            {
                _logger.Log(e.Message);

                return new CompanyEquipmentItem();
            }
        }
    }

    /// <summary>
    /// Items are matched on the pair of CompanyEquipmentItemCode and CompanyCode, across all
    /// companies. Example: with local A and B and remote B and C, C is added, B is updated with the
    /// remote values, and A is kept but flagged IsLookup false.
    /// </summary>
    public async Task UpsertCompanyEquipmentItems(IEnumerable<CompanyEquipmentItem> remoteCompanyEquipmentItems, CancellationToken token = new CancellationToken())
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                // get local CompanyEquipmentItems
                var localCompanyEquipmentItems = await dbContext.CompanyEquipmentItems.AsNoTracking().ToListAsync();

                // get records that do not exits in local
                List<CompanyEquipmentItem> companyEquipmentItemsNewToLocal = remoteCompanyEquipmentItems
                                                .Where(ce =>
                                                    !localCompanyEquipmentItems
                                                        .Any(l => l.CompanyEquipmentItemCode == ce.CompanyEquipmentItemCode && l.CompanyCode == ce.CompanyCode))
                                                .ToList();

                // get records that already exist in local DB
                List<CompanyEquipmentItem> companyEquipmentItemsExistsInLocal = remoteCompanyEquipmentItems
                                                .Where(ce =>
                                                    localCompanyEquipmentItems
                                                        .Any(l => l.CompanyEquipmentItemCode == ce.CompanyEquipmentItemCode && l.CompanyCode == ce.CompanyCode))
                                                .ToList();

                await dbContext.CompanyEquipmentItems.AddRangeAsync(companyEquipmentItemsNewToLocal);
                // Existing rows are overwritten wholesale with the remote objects, including their
                // IsLookup value, because UpdateRange marks every property as modified.
                dbContext.CompanyEquipmentItems.UpdateRange(companyEquipmentItemsExistsInLocal);
                // This save commits before the flagging step. If the second save fails, the new
                // and updated rows stay in place while the stale rows are still flagged as
                // lookups.
                await dbContext.SaveChangesAsync();

                // now we flag as "IsLookup" = false flags for CE Items not returned in CompanyEquipmentlookup API as no need to drop those as other data tables may be linked with it
                var nonLookupCEItems = localCompanyEquipmentItems.Where(cei => !remoteCompanyEquipmentItems.Any(remoteItem =>
                                                                                    remoteItem.CompanyEquipmentItemCode == cei.CompanyEquipmentItemCode
                                                                                    && remoteItem.CompanyCode == cei.CompanyCode)).ToList();
                if (!nonLookupCEItems.IsNullOrEmpty())
                {
                    nonLookupCEItems.ForEach(w => w.IsLookup = false);

                    dbContext.CompanyEquipmentItems.UpdateRange(nonLookupCEItems);
                    await dbContext.SaveChangesAsync();
                }

            }
            catch (Exception e)
            {
                _logger.Log(e.Message);
            }
        }
    }

    /// <summary>
    /// DeltaMerge passes both lists with the flag set to false, while both SimpleMerge overloads
    /// pass true.
    /// </summary>
    public Task<string> DeltaMerge(List<CompanyEquipmentItem> remoteItems, List<CompanyEquipmentItem> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<CompanyEquipmentItem> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// The parameters arrive as local then remote but are passed to Merge remote first. A null
    /// localItems becomes an empty list here, unlike the one-list overload, which passes null.
    /// </summary>
    public Task<string> SimpleMerge(List<CompanyEquipmentItem> localItems, List<CompanyEquipmentItem> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

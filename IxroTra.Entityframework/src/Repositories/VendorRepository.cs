/*
 * Keeps the local vendor table in step with a remote vendor list and reads vendors per company.
 * Each call resolves an IDatabaseContext from a new scope, and the read and upsert methods log
 * exceptions instead of throwing. UpsertVendors treats the pair of VendorCode and CompanyCode as a
 * vendor's identity: it adds new pairs, updates matching pairs and deletes local pairs that are
 * missing remotely. The merge methods forward to RepositoryMerge.Merge and differ only in the
 * local list and the boolean flag they pass.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Entityframework.Repositories;

public class VendorRepository : IVendorRepository
{
    private readonly ILogger _logger;
    private readonly IAppSettingService _appSettingService;
    private readonly IDependencyResolver _dependencyResolver;

    public VendorRepository(ILogger logger, IAppSettingService appSettingService, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _appSettingService = appSettingService;
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Returns the vendors of companyCode ordered by VendorCode; any failure is logged and yields
    /// an empty list.
    /// </summary>
    public async Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Vendors.AsNoTracking()
                .Where(v => v.CompanyCode == companyCode)
                .OrderBy(v => v.VendorCode)
                .ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<Vendor>();
        }
    }

    /// <summary>
    /// Example: local (V1,C1),(V2,C1) and remote (V1,C1),(V3,C1) give V3 added, V1 updated and V2
    /// deleted. The local list covers every company, so a company absent from remoteVendors loses
    /// all of its vendors.
    /// </summary>
    public async Task UpsertVendors(IEnumerable<Vendor> remoteVendors, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            // The rows are loaded untracked, so the later RemoveRange attaches them and marks them
            // Deleted by key.
            List<Vendor> localVendors = await dbContext.Vendors.AsNoTracking().ToListAsync();
            List<Vendor> vendorsNewToLocal = remoteVendors.Where(v => !localVendors.Any(l => l.VendorCode == v.VendorCode && l.CompanyCode == v.CompanyCode)).ToList();
            List<Vendor> vendorsExistsInLocal = remoteVendors.Where(v => localVendors.Any(l => l.VendorCode == v.VendorCode && l.CompanyCode == v.CompanyCode)).ToList();
            await dbContext.Vendors.AddRangeAsync(vendorsNewToLocal);
            dbContext.Vendors.UpdateRange(vendorsExistsInLocal);
            // Adds and updates are committed here, before the deletes, so if the second save fails
            // they stay saved.
            await dbContext.SaveChangesAsync();
            List<Vendor> vendorsToDelete = localVendors.Where(v => !remoteVendors.Any(remoteVendor => remoteVendor.VendorCode == v.VendorCode && remoteVendor.CompanyCode == v.CompanyCode)).ToList();
            dbContext.Vendors.RemoveRange(vendorsToDelete);
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
        }
    }

    /// <summary>
    /// Passes the caller's local list together with false, whereas both SimpleMerge overloads pass
    /// true.
    /// </summary>
    public Task<string> DeltaMerge(List<Vendor> remoteItems, List<Vendor> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<Vendor> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// The parameters here come local first and then remote, the reverse of DeltaMerge; a null
    /// local list is sent as an empty list.
    /// </summary>
    public Task<string> SimpleMerge(List<Vendor> localItems, List<Vendor> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}

/*
 * Reads and updates customers together with their cost-center links through the Entity Framework
 * database context. Each operation resolves its own context from a new dependency scope, so no
 * context or tracked entity is kept between calls. The two read queries return detached lists
 * sorted by customer name. Update holds the base class's state-transition lock, loads the stored
 * customer, attaches the incoming graph and calls TrackChangeEntries to choose Added or Modified
 * for each entry. It then deletes links that are no longer present and saves. Failures inside the
 * try blocks are logged and turned into an empty list or a zero count rather than thrown.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class CustomerRepository(ILogger logger, IDependencyResolver dependencyResolver) : BaseRepository<Customer, string>(logger, dependencyResolver), ICustomerRepository
{
    private readonly ILogger _logger = logger;
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;

    public async Task<List<Customer>> GetAllCustomersForCompanyCodeAsync(string id, CancellationToken token)
    {
        // The scope is disposed when the method returns, which also disposes the context it
        // resolved.
        using (IScopedProvider scope = _dependencyResolver.CreateScope())
        {
            // This check is outside the try, so a token that is already cancelled throws to the
            // caller; cancellation during ToListAsync is caught below and gives an empty list.
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // Only active, not-deleted customers with the exact company code are returned,
                // each with its CostCenters loaded.
                return await dbContext.Customers                        
                    .AsNoTracking()
                    .Where(c => c.CompanyCode == id && c.IsActive && !c.IsDeleted)                    
                    .Include(c => c.CostCenters)
                    .OrderBy(c => c.CustomerName)
                    .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

            // Reached only after a logged exception, so callers cannot tell a failure from a
            // company with no customers.
            return [];
        }
    }

    public async Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token)
    {
        using (IScopedProvider scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // A customer matches when AllCostCenterFlag is set or any of its links has the
                // given cost-center code. Unlike the company query, this one does not filter on
                // IsActive or IsDeleted.
                return await dbContext.Customers
                    .AsNoTracking()
                    .Where(c => c.CompanyCode == companyCode 
                                 && (c.AllCostCenterFlag 
                                    || c.CostCenters.Any(cc => cc.CostCenterCode == costCenterCode)))
                    .Include(c => c.CostCenters)
                    .OrderBy(c => c.CustomerName)
                    .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

            return [];
        }
    }

    public override async Task<int> Update(Customer item, CancellationToken token)
    {
        // The lock is taken before the try, so the finally block releases it only after it was
        // acquired.
        await _stateTransitionLock.WaitAsync();
        try
        {
            // Inside the try, a cancelled token is caught and logged, and the method returns 0
            // instead of throwing.
            token.ThrowIfCancellationRequested();
            using IScopedProvider scope = _dependencyResolver.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
            // The stored row is read untracked, so only item's graph is tracked when Update
            // attaches it below.
            var existing = await dbContext.Customers
                .AsNoTracking()
                .Include(c => c.CostCenters)
                .FirstOrDefaultAsync(FindQuery(item));

            if (existing != null)
            {
                // Update attaches item and its cost centers; TrackChangeEntries then rechecks each
                // entry against the database.
                dbContext.Customers.Update(item);
                TrackChangeEntries(dbContext.ChangeTracker.Entries());
                if (existing.CostCenters != null)
                    existing.CostCenters.ForEach(__ => __.Customer = item);
                if (item.CostCenters != null)
                {
                    // Stored links whose customer and cost-center pair is absent from item are
                    // deleted. For example, stored (C1,A),(C1,B) and incoming (C1,B),(C1,D) delete
                    // (C1,A), while (C1,B) becomes Modified and (C1,D) becomes Added.
                    List<CustomerCostCenter>? removed = existing?.CostCenters?.Where(a => !item.CostCenters.Any(rem => rem.CustomerCode == a.CustomerCode && rem.CostCenterCode == a.CostCenterCode)).ToList();
                    if (removed != null && removed.Count > 0)
                        dbContext.CustomerCostCenters.RemoveRange(removed);
                }
                else // Remove all cost centers
                {
                    dbContext.CustomerCostCenters.RemoveRange(existing?.CostCenters?.Select(i => i));
                }                
            }

            // When no stored customer was found, nothing is tracked in this context, so the save
            // writes no rows.
            return await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
        }
        finally
        {
            _stateTransitionLock.Release();
        }

        return 0;
    }

    protected override Expression<Func<Customer, bool>> FindQuery(Customer customer)
    {
        return FindQueryById(customer.CustomerCode);
    }

    protected override Expression<Func<Customer, bool>> FindQueryById(string customerCode)
    {
        return c => c.CustomerCode == customerCode;
    }

    /// <summary>
    /// Unlike FindQueryById, this returns a compiled delegate for use on in-memory sequences rather
    /// than in EF queries.
    /// </summary>
    public override Func<Customer, bool> GetFindQuery(Customer customer)
    {
        return (c => c.CustomerCode == customer.CustomerCode);
    }

    protected override bool RequireTransitionLock()
    {
        return true;
    }

    /// <summary>
    /// Each entry runs its own existence query in a fresh scope, so the states depend on the
    /// database and not on this context's tracking. Entities of other types keep the state EF gave
    /// them.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            switch (entry.Entity) // EF will auto track the relationship of Customer and CostCenter by just saving customer.
            {
                case CustomerCostCenter costCenter:
                    {
                        using var scope = _dependencyResolver.CreateScope();
                        try
                        {
                            var dbContext = scope.Resolve<IDatabaseContext>();
                            // IgnoreQueryFilters makes rows hidden by a global query filter count
                            // as existing, so such a row is marked Modified rather than inserted
                            // again.
                            bool existsInDb =
                                dbContext.CustomerCostCenters?
                                        .IgnoreQueryFilters()
                                        .AsNoTracking()
                                        .Any(cc => cc.CostCenterCode == costCenter.CostCenterCode && cc.CustomerCode == costCenter.CustomerCode) == true;

                            if (existsInDb)
                                entry.State = EntityState.Modified;
                            else
                                entry.State = EntityState.Added;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(e.Message);
                        }
                        break;
                    }

                case Customer customer:
                    {
                        using var scope = _dependencyResolver.CreateScope();
                        try
                        {
                            var dbContext = scope.Resolve<IDatabaseContext>();
                            // This check keeps the context's query filters, so a customer row
                            // hidden by a filter is marked Added.
                            bool existsInDb =
                                dbContext.Customers?
                                    .AsNoTracking()
                                    .Any(c => c.CustomerCode == customer.CustomerCode) == true;

                            if (existsInDb)
                                entry.State = EntityState.Modified;
                            else
                                entry.State = EntityState.Added;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(e.Message);
                        }
                        break;
                    }
            }
        }
    }
}

/*
 * Reads and updates customers and their cost center assignments, with every method resolving its
 * own IDatabaseContext from UnityContainer and disposing it at the end. The two read methods run
 * untracked queries that load each customer's CostCenters and sort by CustomerName. On failure
 * they log the message and return an empty list. Update holds the inherited _stateTransitionLock
 * and diffs the stored cost centers against the incoming ones. TrackChangeEntries then decides
 * Added or Modified for each tracked entity by checking the database through a separate context,
 * and removed rows are deleted, all in one SaveChangesAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Services.Implementation;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Customer repository with cost center filtering.
    /// </summary>
    public class CustomerRepository : BaseRepository<Customer, String>, ICustomerRepository
    {
        /// <summary>
        /// Gets all customers for a company code (no cost center filter).
        /// </summary>
        public async Task<List<Customer>> GetAllCustomersForCompanyCodeAsync(String id, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancellation before the try propagates to the caller; cancellation during
                // ToListAsync is caught below and turns into an empty list.
                token.ThrowIfCancellationRequested();

                try
                {
                    // Only active, non-deleted customers are returned, detached from the context,
                    // with all their cost centers loaded.
                    List<Customer> retVal = await context.Customers
                        .AsNoTracking()
                        .Where(c => c.CompanyCode == id && c.IsActive && !c.IsDeleted)
                        .Include(c => c.CostCenters)
                        .OrderBy(c => c.CustomerName)
                        .ToListAsync(token);

                    return retVal;
                }
                catch (Exception ex)
                {
                    // Only the message is logged, so a caller cannot tell a failed query from a
                    // company with no customers.
                    Logger.Log(ex.Message);
                    return new List<Customer>();
                }
            }
        }

        /// <summary>
        /// Gets customers for a company code that are assigned to all cost centers
        /// or to the given cost center.
        /// </summary>
        public async Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(String companyCode, String costCenterCode, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // A customer matches when AllCostCenterFlag is set, or when any assigned cost
                    // center has this code. For example, with the flag off and cost centers A and
                    // B, it matches B but not C. Unlike the method above, this does not filter on
                    // IsActive or IsDeleted.
                    IQueryable<Customer> query = context.Customers
                        .AsNoTracking()
                        .Where(c => c.CompanyCode == companyCode
                            && (c.AllCostCenterFlag || c.CostCenters.Any(cc => cc.CostCenterCode == costCenterCode)));

                    // Include loads every cost center of a matching customer, not only the one
                    // that satisfied the filter.
                    List<Customer> retVal = await query
                        .Include(c => c.CostCenters)
                        .OrderBy(c => c.CustomerName)
                        .ToListAsync(token);

                    return retVal;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<Customer>();
                }
            }
        }

        /// <summary>
        /// Updates a customer. Handles cost center removal manually.
        /// Cost center INSERTs are tracked and handled by TrackChangeEntries.
        /// </summary>
        public override async Task<int> Update(Customer item, CancellationToken token = default)
        {
            // Stays 0 when the customer is not found or the save throws.
            int retVal = 0;

            // The wait does not take the token, so cancellation is only noticed after the lock is
            // acquired; the finally still releases it.
            await _stateTransitionLock.WaitAsync();

            try
            {
                token.ThrowIfCancellationRequested();

                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    try
                    {
                        // The stored state is read untracked, so these instances are not attached
                        // until RemoveRange below.
                        Customer currentValue = dbContext.Customers.AsNoTracking().Include(c => c.CostCenters).FirstOrDefault(FindQuery(item));

                        // If no stored customer matches CustomerCode, nothing is attached and the
                        // save has no customer changes to write.
                        if (currentValue != null)
                        {
                            // Find any cost centers in the current database that are
                            // not in the new object to update. We will need to remove
                            // those records directly.
                            IEnumerable<CustomerCostCenter> removeCostCenters = currentValue.CostCenters
                                .Where(a => item.CostCenters.Any(rem => rem.CustomerCode == a.CustomerCode && rem.CostCenterCode == a.CostCenterCode) == false);

                            // Attaches item together with the cost centers reachable from it;
                            // TrackChangeEntries then corrects each entry's state.
                            dbContext.Customers.Update(item);
                            TrackChangeEntries(((DbContext)dbContext).ChangeTracker.Entries());

                            // This runs after TrackChangeEntries so the Deleted entries are not
                            // reset to Modified. The deferred filter is evaluated here. For
                            // example, with stored A, B, C and incoming A, C, D, B is deleted, D
                            // is added, and A and C are modified.
                            dbContext.CustomerCostCenters.RemoveRange(removeCostCenters);
                        }

                        // Returns the number of affected rows written by this single save.
                        retVal = await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        // On failure the method returns the initial 0.
                        Logger.Log(ex.Message);
                    }

                    return retVal;
                }
            }
            finally
            {
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Determines Insert vs Update for change-tracked entities (Customer and CustomerCostCenter).
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            // Each entry's state is overwritten according to whether its key already exists in the
            // database.
            foreach (var entry in entries)
            {
                if (entry.Entity is CustomerCostCenter costCenter)
                {
                    // A separate context checks the database itself rather than the entries the
                    // caller's context is tracking.
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // IgnoreQueryFilters makes rows hidden by query filters count as
                            // existing, so they are marked Modified rather than inserted again.
                            // The match uses the pair of cost center code and customer code.
                            bool exists = dbContext.CustomerCostCenters != null && dbContext.CustomerCostCenters
                                .IgnoreQueryFilters()
                                .AsNoTracking()
                                .Any(cc => cc.CostCenterCode == costCenter.CostCenterCode && cc.CustomerCode == costCenter.CustomerCode);

                            if (exists)
                            {
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            // If the check fails, the entry keeps the state it already had.
                            Logger.Log(ex.Message);
                        }
                    }
                }
                else if (entry.Entity is Customer customer)
                {
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // Unlike the cost center check, this query keeps query filters in
                            // effect.
                            bool exists = dbContext.Customers != null && dbContext.Customers
                                .AsNoTracking()
                                .Any(c => c.CustomerCode == customer.CustomerCode);

                            if (exists)
                            {
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            // If the check fails, the entry keeps the state it already had.
                            Logger.Log(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a find query for a customer.
        /// </summary>
        protected override Expression<Func<Customer, bool>> FindQuery(Customer customer)
        {
            // Customers are identified only by CustomerCode.
            return FindQueryById(customer.CustomerCode);
        }

        /// <summary>
        /// Creates a find query by customer code.
        /// </summary>
        protected override Expression<Func<Customer, bool>> FindQueryById(string customerCode)
        {
            // Returned as an expression so EF can translate it into the query.
            return c => c.CustomerCode == customerCode;
        }

        /// <summary>
        /// Compiled delegate for in-memory matching on the same CustomerCode key.
        /// </summary>
        public override Func<Customer, bool> GetFindQuery(Customer customer)
        {
            return c => c.CustomerCode == customer.CustomerCode;
        }

        /// <summary>
        /// Requires the state transition lock.
        /// </summary>
        protected override bool RequireTransitionLock() => true;
    }
}

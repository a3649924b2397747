/*
 * Stores and reads payments, which are identified by company code, work-order code and transaction
 * id rather than by their Guid key, so lookup by id is unsupported. Each public method opens its
 * own dependency scope and database context. CreateAllPayments is a bulk upsert: it snapshots
 * every stored payment and adds the whole batch. CustomTrackChangeEntities then switches the
 * entries already in the snapshot to updates before saving. A primary-key conflict on save
 * triggers a fresh attempt, while other failures are logged and reported as false. The read
 * methods log errors and return an empty list or a new Payment.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using IxroTra.Strings;
using Microsoft.Data.Sqlite;
using IxroTra.Commons.Enums;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class PaymentRepository : BaseRepository<Payment, Guid>, IPaymentRepository
{
    private readonly IDependencyResolver _dependencyResolver;

    public PaymentRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// In-memory form of the three-field identity used by FindQuery and by
    /// CustomTrackChangeEntities.
    /// </summary>
    public override Func<Payment, bool> GetFindQuery(Payment item)
    {
        return payment => payment.CompanyCode == item.CompanyCode &&
                          payment.WorkOrderCode == item.WorkOrderCode && payment.TransactionId == item.TransactionId;
    }

    /// <summary>
    /// Runs in two steps: it first maps WorkOrderItem ids to their work-order codes, then loads
    /// every payment carrying one of those codes. On error, the ids, message and stack trace are
    /// logged and an empty list is returned.
    /// </summary>
    public async Task<List<Payment>> GetWorkOrderPayments(IEnumerable<Guid> workOrderIds, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var workOrderCodes = await dbContext.WorkOrderItems.AsNoTracking()
                .Where(wi => workOrderIds.Contains(wi.Id))
                .Select(wi => wi.WorkOrderCode)
                .ToListAsync(token);

            var result = await dbContext.Payments
                .AsNoTracking()
                .Where(p => workOrderCodes.Contains(p.WorkOrderCode)).ToListAsync(token);

            return result;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrder payments 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<Payment>();
        }
    }
    protected override Expression<Func<Payment, bool>> FindQuery(Payment item)
    {
        return payment => payment.CompanyCode == item.CompanyCode &&
                          payment.WorkOrderCode == item.WorkOrderCode && payment.TransactionId == item.TransactionId;
    }

    /// <summary>
    /// With no Guid lookup supported, any base operation that finds a payment by id throws.
    /// </summary>
    protected override Expression<Func<Payment, bool>> FindQueryById(Guid id)
    {
        throw new NotSupportedException();
    }

    protected override bool RequireTransitionLock()
    {
        return false;
    }

    /// <summary>
    /// Returns true for a null batch. An empty batch runs through a save with nothing to write.
    /// </summary>
    public async Task<bool> CreateAllPayments(List<Payment> payments, CancellationToken token)
    {
        if (payments == null) return true;

        var needsRetry = false;
        var retryCount = 0;

        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            // Each pass uses a new scope and context, so a failed context's tracked entries never
            // carry into the retry.
            do
            {
                var localPayments = new List<Payment>();

                using (var scope = _dependencyResolver.CreateScope())
                { 
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                        // The snapshot ignores query filters so that hidden rows still count as
                        // existing. Without it, those rows would be inserted again and hit the key
                        // constraint.
                        localPayments = dbContext.Set<Payment>().IgnoreQueryFilters().AsNoTracking().ToList();

                        token.ThrowIfCancellationRequested();

                        // AddRangeAsync marks every entry Added. The next call flips matches to
                        // Modified so SaveChanges issues updates for them instead of inserts.
                        await dbContext.Set<Payment>().AddRangeAsync(payments);
                        CustomTrackChangeEntities(dbContext.ChangeTracker.Entries(), localPayments);

                        await dbContext.SaveChangesAsync();
                    }
                    catch (DbUpdateException dbUpdateException)
                    {
                        // A primary-key violation is marked for retry and a foreign-key violation
                        // returns false at once. Any other database error falls through to the
                        // check below and also returns false.
                        if (dbUpdateException.InnerException != null && dbUpdateException.InnerException is SqliteException e)
                        {
                            if (e.SqliteErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT)
                            {
                                if (e.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                                {
                                    Logger.Log($"Unique constraint failure adding item to retry Forms");
                                    needsRetry = true;
                                }
                                else if (e.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY)
                                {
                                    Logger.Log($"ForeignKey violation Form");
                                    return false;
                                }
                            }
                        }

                        if (!needsRetry)
                        {
                            Logger.Log(dbUpdateException.InnerException?.Message ?? dbUpdateException.Message);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured at CreateAll method PaymentsRepository class. Type = Form -> \n" + ex.InnerException.Message);
                        }
                        Logger.Log(ex.Message);
                        return false;
                    }

                }

                // Leaves the loop on success.
                if (!needsRetry) break;

                Logger.Log($"Item type to retry {payments.GetType()} count {payments.Count}");

                needsRetry = false;

                // retryCount goes 0, 1, 2, 3 after the first three conflicts, so the fourth
                // conflicting attempt reaches 3 and gives up, after four attempts in all.
                if (retryCount >= 3)
                {
                    if (RequireTransitionLock())
                    {
                        _stateTransitionLock.Release();
                    }

                    Logger.Log(
                        $"[DBOPERATIONFAILED] Unable to process {payments.Count} records of type {payments.GetType()},failure due to uniquekey constraint");

                    return false;
                }

                retryCount++;
            } while (true);
        }
        finally
        {
            // Runs on every exit path, including the early returns inside the loop.
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }

        return true;
    }

    /// <summary>
    /// For each tracked Payment entry it scans the snapshot for the same company, work order and
    /// transaction. A match becomes Modified and anything else Added. Entries of other types are
    /// left untouched, and an error on one entry is logged without stopping the rest.
    /// </summary>
    private void CustomTrackChangeEntities(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries,
        List<Payment> payments)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is not Payment payment) continue;

            try
            {
                var alreadyExist =
                    payments.Any(p => p.CompanyCode == payment.CompanyCode &&
                                      p.WorkOrderCode == payment.WorkOrderCode && p.TransactionId == payment.TransactionId);

                if (alreadyExist)
                    entry.State = EntityState.Modified;
                else
                    entry.State = EntityState.Added;
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }
        }
    }

    /// <summary>
    /// Returns the first payment in Initiated status, compared against the enum's name, for the
    /// given company and work order. It returns null when none exists and a new Payment on error.
    /// The token is checked only before the query and is not passed into it.
    /// </summary>
    public async Task<Payment> PaymentsInitiatedForWorkOrder(string companyCode, string workOrderCode, CancellationToken token)
    {
    using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.Payments.AsNoTracking()
                .FirstOrDefaultAsync(p => p.CompanyCode == companyCode && p.WorkOrderCode == workOrderCode && p.PaymentStatus==PaymentStatus.Initiated.ToString()
                );

            return result;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching payment for workordercodes : {workOrderCode} \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new Payment();
        }
    }
}

/*
 * Stores Signature records keyed by Id and overrides three base operations: loading pending-send
 * signatures, loading send-error signatures, and deleting a signature. Each override opens its own
 * dependency scope and resolves a fresh IDatabaseContext from it. Both load queries read
 * signatures untracked, with their SignatureDetails and Notes, and they return an empty list when
 * the query fails. Delete removes a signature's detail rows, note rows and the signature itself
 * with one SaveChangesAsync call.
 */
namespace IxroTra.Entityframework.Repositories;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

public class SignatureRepository : BaseRepository<Signature, Guid>, ISignatureRepository
{
    /// <summary>
    /// Kept here so the overrides can create scopes; the same resolver is also given to the base
    /// constructor.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public SignatureRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    protected override Expression<Func<Signature, bool>> FindQuery(Signature item)
    {
        return FindQueryById(item.Id);
    }

    protected override Expression<Func<Signature, bool>> FindQueryById(Guid signatureId)
    {
        return s => s.Id == signatureId;
    }

    public override Func<Signature, bool> GetFindQuery(Signature item)
    {
        return s => s.Id == item.Id;
    }

    protected override bool RequireTransitionLock()
    {
        // Because this is false, Delete skips both the wait on _stateTransitionLock and the
        // matching release.
        return false;
    }

    public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            // Cancellation is checked only here, before the query starts and outside the try, so a
            // cancelled token throws instead of yielding an empty list.
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                var result = await dbContext.Signature.AsNoTracking()
                                                    .Where(s => s.IsPendingSend)
                                                    .Include(s => s.SignatureDetails)
                                                    .Include(s => s.Notes)
                                                    .ToListAsync()
                                                    .ConfigureAwait(false);
                
                // The query materializes a List<Signature>, and the cast keeps it only when T is
                // exactly Signature. For any other T the method returns an empty List<T>.
                return result as List<T> ?? new List<T>();
            }
            catch (System.Exception e)
            {
                // Only the message is logged, and the empty result is identical to "no rows", so
                // callers cannot tell the two apart.
                Logger.Log(e.Message);
                return new List<T>();
            }
        }
    }

    /// <summary>
    /// Same shape as GetAllRecordsPendingSend, except that it filters on HasSendError instead of
    /// IsPendingSend.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                var result = await dbContext.Signature.AsNoTracking()
                                                    .Where(w => w.HasSendError)
                                                    .Include(s => s.SignatureDetails)
                                                    .Include(s => s.Notes)
                                                    .ToListAsync()
                                                    .ConfigureAwait(false);

                return result as List<T> ?? new List<T>();
            }
            catch (System.Exception e)
            {
                Logger.Log(e.Message);
                return new List<T>();
            }
        }
    }

    /// <summary>
    /// Returns the row count that SaveChangesAsync reports, which includes the child rows. For
    /// example, a signature with 2 details and 1 note gives 4. It returns 0 when no signature has
    /// the id or when an error is logged.
    /// </summary>
    public override async Task<int> Delete<T>(Guid id, CancellationToken token = default)
    {
        if (this.RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            var result = 0;
            using (var scope = _dependencyResolver.CreateScope())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // Loaded untracked. Remove then attaches the entity in the Deleted state, so
                    // only its key is needed.
                    var entity = await dbContext.Signature.AsNoTracking()
                                                            .FirstOrDefaultAsync(s => s.Id == id)
                                                            .ConfigureAwait(false);
                    if (entity == null)
                    {
                        return result;
                    }

                    // RemoveRange runs the child query and attaches each untracked detail as
                    // Deleted. The notes below are handled the same way, and all three removals
                    // are saved together.
                    dbContext.SignatureDetail.RemoveRange(dbContext.SignatureDetail.AsNoTracking()
                                        .Where(sd => sd.SignatureId == entity.Id));

                    dbContext.SignatureNote.RemoveRange(dbContext.SignatureNote.AsNoTracking()
                                        .Where(sd => sd.SignatureId == entity.Id));

                    dbContext.Signature.Remove(entity);

                    result = await dbContext.SaveChangesAsync();
                }
                catch (System.Exception e)
                {
                    // A failure anywhere, including in the save, is logged and leaves result at 0.
                    Logger.Log(e.Message);
                }

                return result;
            }
        }
        finally
        {
            // Checks the same flag as the wait above, so the lock is released only when it was
            // taken.
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }
}

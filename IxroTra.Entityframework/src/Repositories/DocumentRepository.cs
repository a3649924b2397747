/*
 * Reads and writes Document rows for work orders on top of BaseRepository, keyed by Guid. The
 * query methods open a scope, run an untracked query filtered by work order id and log message and
 * stack trace on failure. After logging they return an empty list or zero. The overrides give the
 * base class its match predicates, reset related entities to Unchanged so that saving a document
 * does not write them, and turn off the transition lock. CreateAll inserts documents one scope at
 * a time, collects items that hit a primary-key collision and passes over them again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System;
using Microsoft.Data.Sqlite;

namespace IxroTra.Entityframework.Repositories;

public class DocumentRepository : BaseRepository<Document, Guid>, IDocumentRepository
{
    private readonly IDependencyResolver _dependencyResolver;

    public DocumentRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Loads every document of the work order with its WorkOrder included. Unlike the overload
    /// taking several ids, documents marked deleted are not filtered out.
    /// </summary>
    public async Task<List<Document>> GetWorkOrderDocuments(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Documents.AsNoTracking()
                                     .Include(document => document.WorkOrder)
                                     .Where(document => document.WorkOrderId == workOrderId)
                                     .ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderDocuments 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<Document>();
        }
    }

    /// <summary>
    /// Returns the documents of the work order not yet downloaded, without the WorkOrder navigation
    /// and without filtering deleted ones.
    /// </summary>
    public async Task<List<Document>> GetWorkOrderDocumentsToDownload(Guid workOrderId, CancellationToken  cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Documents.AsNoTracking()
                                     .Where(document => document.WorkOrderId == workOrderId && !document.IsDownloaded)
                                     .ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderDocuments to download 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<Document>();
        }
    }

    public async Task<List<Document>> GetWorkOrderDocuments(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Contains over the id sequence becomes a set-membership filter. Only documents not
            // marked deleted are returned.
            return await dbContext.Documents.AsNoTracking()
                .Include(document => document.WorkOrder)
                .Where(document => workOrderIds.Contains(document.WorkOrderId) && !document.IsDeleted)
                .ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            // The id sequence is enumerated again here to build the log text.
            Logger.Log($" Error in fetching workOrderDocuments 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<Document>();
        }
    }

    public async Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Counts only documents that are not marked deleted, so this can be lower than the
            // number GetWorkOrderDocuments(Guid) returns.
            return await dbContext.Documents.AsNoTracking()
                    .Where(d => d.WorkOrderId == workOrderId && !d.IsDeleted)
                    .CountAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderDocumentsCount 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return 0;
        }
    }

    /// <summary>
    /// This in-memory predicate matches on Id alone, while the expression from FindQuery also
    /// requires the same WorkOrderId.
    /// </summary>
    public override Func<Document, bool> GetFindQuery(Document item)
    {
        return document => document.Id == item.Id;
    }

    protected override Expression<Func<Document, bool>> FindQuery(Document item)
    {
        return FindQueryByClientId(item.Id, item.WorkOrderId);
    }

    protected override Expression<Func<Document, bool>> FindQueryById(Guid item)
    {
        return document => document.Id == item;
    }

    private Expression<Func<Document, bool>> FindQueryByClientId(Guid clientId, Guid workorderId)
    {
        return document => document.Id == clientId && document.WorkOrderId == workorderId;
    }

    /// <summary>
    /// Returns the Description of every document of the work order, deleted ones included. The
    /// token is only checked up front and is not passed to the query.
    /// </summary>
    public async Task<List<string>> GetDocumentDescriptionAsync(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Documents.AsNoTracking()
                                            .Where(d => d.WorkOrderId == workOrderId)
                                            .Select(d => d.Description)
                                            .ToListAsync();
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching documents filenames for 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<string>();
        }
    }

    /// <summary>
    /// The row is read untracked and then attached with Update, which marks every column modified.
    /// The whole row is written back with the values just read plus the new flag. An unknown id
    /// changes nothing.
    /// </summary>
    public async Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var entity = await dbContext.Documents.AsNoTracking().FirstOrDefaultAsync(d => d.Id == documentId).ConfigureAwait(false);

            if (entity != null)
            {
                entity.IsDownloaded = isDownloaded;
                dbContext.Documents.Update(entity);
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception e)
        {
            Logger.Log($" Error in updating download information for document {documentId} \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
        }
    }

    /// <summary>
    /// Adding a document also attaches the related entities reachable from it. Setting these types
    /// to Unchanged keeps SaveChanges from inserting or updating work orders, statuses, customers,
    /// sites, assignments or technicians. Entries of other types keep their state.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries)
    {
        foreach (var entityEntry in entries)
        {
            var entity = entityEntry.Entity;

            if (entity is WorkOrder || entity is Models.Status || entity is Customer || entity is Site || entity is Assignment || entity is Technician )
            {
                entityEntry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
            }
        }
    }

    protected override bool RequireTransitionLock()
    {
        return false;
    }

    /// <summary>
    /// Each document gets its own scope and save, so one failure does not undo the others. The
    /// caller's list is changed in place: it is cleared and refilled with the items being retried.
    /// </summary>
    public override async Task CreateAll(List<Document> items, CancellationToken token)
    {
        if (items == null) return;

        var itemsToRetry = new List<Document>(); // On any unique key error the New documents are shifted to this list for retry
        var retryCount = 0;
        while (true)
        {
            foreach (var item in items)
            {
                using var scope = _dependencyResolver.CreateScope();

                try
                {
                    token.ThrowIfCancellationRequested();

                    // A document marked deleted is inserted only when IsSoftDelete is also set;
                    // otherwise it is skipped.
                    if (item != null && !item.IsSoftDelete && item.IsDeleted)
                    {
                        continue;
                    }

                    var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                    if (item != null && dbContext != null)
                    {
                        await dbContext.Documents.AddAsync(item);
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (DbUpdateException dbUpdateException)
                {
                    // Only a primary-key collision puts the item up for retry. A foreign-key
                    // violation is logged and the item dropped, and any other database error drops
                    // the item without a log entry.
                    if (dbUpdateException.InnerException != null)
                    {
                        var sQLiteException = dbUpdateException.InnerException as SqliteException;

                        if (sQLiteException != null)
                        {
                            switch (sQLiteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                    switch (sQLiteException.SqliteExtendedErrorCode)
                                    {
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                            Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                            if (item != null)
                                            {
                                                itemsToRetry.Add(item);
                                            }

                                            break;
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                            Logger.Log($"ForeignKey violation {item?.GetType()}");
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    if (ex.InnerException != null) Logger.Log($"Exception occured at CreateAll method in BaseRepository class. Type = {item?.GetType()} -> \n{ex.InnerException.Message}");
                    Logger.Log(ex.Message);
                }
            }

            // The loop ends as soon as a pass produces no collisions.
            if (itemsToRetry.Count <= 0) return;
            items.Clear();
            Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
            items.AddRange(itemsToRetry);
            itemsToRetry.Clear();
            // retryCount goes 0→1→2→3 after the first three passes and the fourth pass then
            // breaks. That gives at most one initial pass plus three retries before the remaining
            // items are reported as failed.
            if (retryCount >= 3) break;
            retryCount++;
        }

        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey" +
                                      $" constraint");
    }
}

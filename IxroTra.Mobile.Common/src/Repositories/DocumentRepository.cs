/*
 * Reads, counts, updates and bulk-inserts documents attached to work orders. Every method resolves
 * a fresh database context from the container and disposes it before returning, so nothing tracked
 * in one call carries into the next. CreateAll is the write path for batches: each document is
 * added, related entities are reset to Unchanged by TrackChangeEntries, and the row is saved on
 * its own. Primary-key conflicts are gathered and fed back through the same loop for a bounded
 * number of passes. The Find-query overrides supply the match predicates that the base repository
 * works with.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using static System.FormattableString;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Document access for work orders. Reads are untracked, and on failure the methods log the
    /// error and return an empty or zero result instead of throwing.
    /// </summary>
    public class DocumentRepository : BaseRepository<Document, Guid>, IDocumentRepository
    {
        /// <summary>
        /// Each returned document carries its WorkOrder navigation loaded by the Include below, so
        /// callers can read it without a second query.
        /// </summary>
        public async Task<List<Document>> GetWorkOrderDocuments(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancellation checked here, outside the try, reaches the caller as an exception.
                // A cancellation raised during ToListAsync is caught by the general catch below
                // and turns into an empty list instead.
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    // Unlike the overload for a list of work orders, this one does not filter out
                    // IsDeleted documents.
                    var workOrderRawDocuments = await context.Documents
                                                             .AsNoTracking()
                                                             .Include(document => document.WorkOrder)
                                                             .Where(document => document.WorkOrderId == workOrderId)
                                                             .ToListAsync(cancellationToken);
                    return workOrderRawDocuments;
                }
                catch (Exception ex)
                {
                    // An empty list is returned both on error and when the work order has no
                    // documents, so callers cannot tell the two apart.
                    Logger.Log($" Error in fetching workOrderDocuments 'workorderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    return new List<Document>();
                }
            }
        }

        /// <summary>
        /// Returns only documents not yet flagged as downloaded, deleted ones included. WorkOrder
        /// is not included here, so that navigation is not loaded by this query.
        /// </summary>
        public async Task<List<Document>> GetWorkOrderDocumentsToDownload(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    // After UpdateIsDownloaded(id, true) succeeds, that document no longer appears
                    // in this result.
                    var workOrderRawDocuments = await context.Documents
                                                             .AsNoTracking()
                                                             .Where(document => document.WorkOrderId == workOrderId && !document.IsDownloaded)
                                                             .ToListAsync(cancellationToken);
                    return workOrderRawDocuments;
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching workOrderDocuments to download 'workorderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    return new List<Document>();
                }
            }
        }

        /// <summary>
        /// The Contains call is translated into an IN list over WorkOrderId. An empty id sequence
        /// yields an empty result.
        /// </summary>
        public async Task<List<Document>> GetWorkOrderDocuments(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var workOrderRawDocuments = await context.Documents
                                                             .AsNoTracking()
                                                             .Include(document => document.WorkOrder)
                                                             .Where(document => workOrderIds.Contains(document.WorkOrderId) && !document.IsDeleted)
                                                             .ToListAsync(cancellationToken);
                    return workOrderRawDocuments;
                }
                catch (Exception ex)
                {
                    // All requested ids are joined into the log line, so a large batch produces a
                    // long message.
                    Logger.Log($" Error in fetching workOrderDocuments 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n " +
                        $"Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    return new List<Document>();
                }
            }
        }

        /// <summary>
        /// The same filter as the list overload for several work orders: deleted documents are not
        /// counted. It differs from the single-id list overload, which includes them, so the count
        /// can be lower than that list's length.
        /// </summary>
        public async Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var workOrderDocumentsCount = await context.Documents
                                                               .AsNoTracking()
                                                               .CountAsync(d => d.WorkOrderId == workOrderId && !d.IsDeleted, cancellationToken);
                    return workOrderDocumentsCount;
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching workOrderDocumentsCount 'workorderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    // Zero doubles as the failure result and cannot be told apart from a work
                    // order with no documents.
                    return 0;
                }
            }
        }

        #region Repository Overrides

        /// <summary>
        /// In-memory predicate that matches by Id alone, while FindQuery below also requires
        /// WorkOrderId.
        /// </summary>
        public override Func<Document, bool> GetFindQuery(Document item)
        {
            return document => (document.Id == item.Id);
        }

        protected override Expression<Func<Document, bool>> FindQuery(Document item)
        {
            // A match needs both the same Id and the same WorkOrderId. For example, a document
            // whose Id is stored under a different work order does not match, even though
            // GetFindQuery would match it.
            return FindQueryByClientId(item.Id, item.WorkOrderId);
        }

        protected override Expression<Func<Document, bool>> FindQueryById(Guid item)
        {
            // Matches by key alone, with no work order condition.
            return (document => (document.Id == item));
        }

        private Expression<Func<Document, bool>> FindQueryByClientId(Guid clientId, Guid workorderId)
        {
            // The parameter named clientId is compared against Document.Id.
            return (document => (document.Id == clientId && document.WorkOrderId == workorderId));
        }

        #endregion Repository Overrides

        /// <summary>
        /// Descriptions come from every document of the work order, deleted ones included. No
        /// ordering is applied, so the order is whatever the database returns.
        /// </summary>
        public async Task<List<string>> GetDocumentDescriptionAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // The token is not passed to ToListAsync below, so this check before the query is
                // the only point where cancellation takes effect.
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var getDocumentDescriptionAsync = await context.Documents
                                                                   .AsNoTracking()
                                                                   .Where(d => d.WorkOrderId == workOrderId)
                                                                   .Select(d => d.Description)
                                                                   .ToListAsync();
                    return getDocumentDescriptionAsync;
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching documents filenames for 'workorderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    return new List<string>();
                }
            }
        }

        public async Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    // Read untracked and then attached with Update, so every column is written
                    // back, not just IsDownloaded. A missing id is silently ignored.
                    var dbDocument = await context.Documents.AsNoTracking().FirstOrDefaultAsync(d => d.Id == documentId).ConfigureAwait(false);
                    if (dbDocument == null) return;
                    // The flag is changed on a detached copy. Because of ConfigureAwait(false)
                    // above, this code may continue on a thread-pool thread.
                    dbDocument.IsDownloaded = isDownloaded;
                    context.Documents.Update(dbDocument);
                    await context.SaveChangesAsync();
                }
                catch (Exception ex)
                {
                    // The failure is not reported to the caller. If it happens, the document keeps
                    // its old flag, and with false it shows up again in
                    // GetWorkOrderDocumentsToDownload.
                    Logger.Log($" Error in updating download information for document {documentId} \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                }
            }
        }

        /// <summary>
        /// Documents are added along with their navigation graph. Setting these related entities to
        /// Unchanged keeps SaveChanges from inserting or updating work orders, customers and the
        /// other related rows.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries)
        {
            // Entity types not listed here, Document among them, keep the state AddAsync gave
            // them, so only those rows are written.
            foreach (var entry in entries)
            {
                if (entry.Entity is WorkOrder)
                    entry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
                if (entry.Entity is Status)
                    entry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
                if (entry.Entity is Customer)
                    entry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
                if (entry.Entity is Site)
                    entry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
                if (entry.Entity is Assignment)
                    entry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
                if (entry.Entity is Technician)
                    entry.State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
            }
        }

        protected override bool RequireTransitionLock()
        {
            return false;
        }

        /// <summary>
        /// Each document is inserted in its own context, so one failure does not undo the others.
        /// Documents that fail on a unique constraint are collected and tried again in another
        /// pass.
        /// </summary>
        public async override Task CreateAll(List<Document> items, CancellationToken token)
        {
            // Note that items is cleared and refilled below, so the caller's list is modified and
            // ends up holding only the documents that could not be stored.
            if (items == null)
                return;

            // Collects only the documents that hit a primary-key conflict during the current pass.
            List<Document> itemsToRetry = new List<Document>();
            // Counts the retry passes already started. It goes 0, 1, 2, 3 as passes two to four
            // begin, and a conflict in pass four hits the limit.
            int retryCount = 0;
            // This loop is left only through one of the two breaks below.
            while (true)
            {
                foreach (var item in items)
                {
                    // With a fresh context per document, a failed insert leaves no tracked entries
                    // behind that a later SaveChanges would attempt again.
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // An OperationCanceledException is matched by neither catch, so it
                            // leaves CreateAll and skips the remaining documents and retries.
                            token.ThrowIfCancellationRequested();
                            // Deleted documents are skipped unless they are soft deletes. A null
                            // item is not skipped and fails in AddAsync, which the general catch
                            // logs.
                            if (item != null && !item.IsSoftDelete && item.IsDeleted)
                                continue;

                            // AddAsync marks the document and every entity reachable from it as
                            // Added.
                            await dbContext.Documents.AddAsync(item);
                            // This has to run after AddAsync has attached the graph and before
                            // SaveChangesAsync, or related rows would be inserted as well.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                            await dbContext.SaveChangesAsync();
                        }
                        catch (DbUpdateException ex)
                        {
                            Logger.Log($"DbUpdateException at CreateAll method in DocumentRepository class. Type = {item?.GetType()} -> \n" + (ex.InnerException?.Message ?? ex.Message));
                            if (ex.InnerException != null)
                            {
                                // Only SQLite errors are classified. Any other database error is
                                // logged above and the document is dropped.
                                var innerEx = ex.InnerException as SqliteException;
                                if (innerEx != null)
                                {
                                    switch (innerEx.SqliteErrorCode)
                                    {
                                        // SQLite primary code 19 is a constraint violation.
                                        // Extended code 787 is a foreign-key failure and is only
                                        // logged. Code 1555 is a primary-key conflict and gets a
                                        // retry.
                                        case 19:
                                            // Other extended codes under 19 fall through without a
                                            // case and are only logged above.
                                            switch (innerEx.SqliteExtendedErrorCode)
                                            {
                                                case 787:
                                                    Logger.Log($"ForeignKey violation {item?.GetType()}");
                                                    break;

                                                case 1555:
                                                    Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                                    // The same instance is added again on the next pass,
                                                    // in a new context.
                                                    itemsToRetry.Add(item);
                                                    break;
                                            }
                                            break;
                                    }
                                }
                            }
                            //should be resilient enough to know that others can be run even if one fails to properly insert/update
                        }
                        catch (Exception ex) when (!(ex is OperationCanceledException))
                        {
                            if (ex.InnerException != null)
                            {
                                Logger.Log($"Exception occured at CreateAll method in BaseRepository class. Type = {item?.GetType().ToString()} -> \n" + ex.InnerException.Message);
                            }
                            // Any non-database failure, including a null item rejected by
                            // AddAsync, ends here. The document is not retried.
                            Logger.Log($"{ex.Message}");
                            //should be resilient enough to know that others can be run even if one fails to properly insert/update
                        }
                    }
                }

                // A further pass happens only when conflicts were recorded in this one. Otherwise
                // the loop ends and items keeps its contents.
                if (itemsToRetry.Count > 0)
                {
                    items.Clear();
                    Logger.Log($"Item type to retry {items.GetType()} count {itemsToRetry.Count}");
                    items.AddRange(itemsToRetry);
                    // Cleared so that the next pass records only its own conflicts.
                    itemsToRetry.Clear();
                    // There are at most four passes, the first plus three retries. Items still
                    // conflicting after that are logged and dropped.
                    if (retryCount >= 3)
                    {
                        // At this point items holds just the documents that still conflicted in
                        // the final pass, and they are left in the caller's list.
                        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                        break;
                    }
                    else
                        retryCount++;
                }
                else
                    break;
            }
        }
    }
}

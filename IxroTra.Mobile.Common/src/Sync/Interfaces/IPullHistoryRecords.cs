/*
 * Declares one async history pull per syncable model type, taking an untyped identifier, a
 * cancellation token and an optional body and last-modified time.
 */
using IxroTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Sync.Interfaces
{
    public interface IPullHistoryRecords<TSyncableModel>
        where TSyncableModel : ISyncableModel
    {
        Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null);
    }
}

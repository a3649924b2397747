/*
 * Declares an async pull of one record by an unconstrained TKey key, with an optional
 * last-modified time.
 */
using IxroTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Sync.Interfaces
{
    public interface IPullIndividualRecords<TSyncableModel, TKey>
        where TSyncableModel : ISyncableModel
    {
        Task PullItem(TKey id, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = null);
    }
}

/*
 * Pulls one sync-model record by a typed key, optionally passing a last-modified time.
 */
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface IPullIndividualRecords<TSyncableModel, TKey>
     where TSyncableModel : ISyncableModel
{
    Task PullItem(TKey id, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = default);
}

/*
 * Pulls history for a sync model by an untyped identifier, with an optional request body and
 * last-modified time.
 */
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface IPullHistoryRecords<TSyncableModel>
     where TSyncableModel : ISyncableModel
{
    Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = default);
}

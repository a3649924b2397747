/*
 * Contract for a per-model sync worker. Its logger, connection, sync info and settings
 * dependencies are assigned through settable properties rather than a constructor, and its work
 * runs through Pull and Retry.
 */
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISyncProcessor<TSyncableModel> where TSyncableModel : ISyncableModel
{
    ILogger Logger { get; set; }
    IConnectionService TeamConnectionService { get; set; }
    ISyncInfoService SyncInfoService { get; set; }
    IAppSettingService AppSettingService { get; set; }

    Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null,
        DateTimeOffset? lastModified = null);
    /// <summary>
    /// Retry defaults userRequested to true, while Pull requires the caller to pass it.
    /// </summary>
    Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount,
        int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = default,
        string endpoint = default, CancellationToken token = default);
}

/*
 * Coordinates background synchronisation. It starts the initial and enterprise pulls, per-model
 * pulls, history pulls, retries and pushes, and reports whether items are pending, failed or still
 * syncing. The StartBackground and StartHistoryBackground methods return void, so callers cannot
 * await them and must read status back through IsSyncingItem and the Check methods. Per-model
 * processors are obtained through GetSyncProcessorByModel and GetHistorySyncProcessorByModel.
 */
using IxroTra.Commons.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISyncManager
{
    Task StartInitialBackgroundPull();
    Task PullEnterpriseDetails();

    void StartBackgroundPull<TSyncableModel>(bool userRequested, object parameter, bool shouldPush = true,
        object requestBody = null) where TSyncableModel : ISyncableModel;

    /// <summary>
    /// This keyed overload takes a typed id instead of an untyped parameter and has no request
    /// body, and userRequestedRefresh defaults to false.
    /// </summary>
    void StartBackgroundPull<TSyncableModel, TKey>(TKey id, bool userRequestedRefresh = false, bool shouldPush = true)
        where TSyncableModel : ISyncableModel;

    /// <summary>
    /// Takes the failed request's body and error code together with two separate retry counters,
    /// both required.
    /// </summary>
    void StartBackgroundRetry<TSyncableModel>(EntityItemIdentifier entityItemIdentifier, List<string> requestBody,
        int syncErrorCode, int retryCount,
        int partialRetryCount, DateTimeOffset? lastSyncTime = default, string endpoint = default,
        CancellationToken token = default) where TSyncableModel : ISyncableModel;

    void StartBackgroundPush(bool shouldPush = true);

    void CancelAllRequests();
    bool IsSyncingItem<TSyncableModel>(object itemId) where TSyncableModel : ISyncableModel;
    /// <summary>
    /// Without an id, this overload asks about the model type as a whole rather than one item.
    /// </summary>
    bool IsSyncingItem<TSyncableModel>() where TSyncableModel : ISyncableModel;
    Task<bool> CheckIfAnyPending();
    Task<bool> CheckIfAnyFailed();
    Task<bool> CheckAnyPendingSendAndOnline();
    Task<List<SyncingEntity>> GetAllCurrentlyPushingAndErroredEntities();
    ISyncProcessor<TSyncableModel> GetSyncProcessorByModel<TSyncableModel>() where TSyncableModel : ISyncableModel;
    void StartHistoryBackgroundPull<TSyncableModel>(bool userRequested, object parameter, bool shouldPush = true, object requestBody = null) where TSyncableModel : ISyncableModel;
    IPullHistoryRecords<TSyncableModel> GetHistorySyncProcessorByModel<TSyncableModel>() where TSyncableModel : ISyncableModel;
}

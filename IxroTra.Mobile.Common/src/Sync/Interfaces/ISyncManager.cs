/*
 * Declares the coordinator that starts background pulls, retries, pushes and history pulls per
 * syncable model type, cancels requests, reports syncing, pending or failed state and hands out
 * per-model processors. StartBackgroundPull, StartBackgroundRetry, StartBackgroundPush and
 * StartHistoryBackgroundPull return void, so callers get no task to await. The initial pull,
 * enterprise details and the pending or failed checks return tasks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Models;
using Syncfusion.DataSource.Extensions;

namespace IxroTra.Mobile.Common.Sync.Interfaces
{
    public interface ISyncManager
    {
        Task StartInitialBackgroundPull();

        Task PullEnterpriseDetails();

        void StartBackgroundPull<TSyncableModel>(bool userRequested, object parameter, bool shouldPush = true, object requestBody = null)
            where TSyncableModel : ISyncableModel;

        /// <summary>
        /// This overload is keyed by a TKey id, mirroring IPullIndividualRecords.PullItem, whereas
        /// the other overload takes an untyped parameter and request body.
        /// </summary>
        void StartBackgroundPull<TSyncableModel, TKey>(TKey id, bool userRequestedRefresh, bool shouldPush = true)
            where TSyncableModel : ISyncableModel;

        /// <summary>
        /// Compared with ISyncProcessor.Retry, this adds a syncErrorCode argument and drops the
        /// userRequested flag.
        /// </summary>
        void StartBackgroundRetry<TSyncableModel>(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int syncErrorCode, int retryCount, int partialRetryCount, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default(CancellationToken))
            where TSyncableModel : ISyncableModel;

        void StartBackgroundPush(bool shouldPush = true);

        void CancelAllRequests();

        bool IsSyncingItem<TSyncableModel>(object itemId)
            where TSyncableModel : ISyncableModel;

        bool IsSyncingItem<TSyncableModel>()
            where TSyncableModel : ISyncableModel;

        Task<bool> CheckIfAnyPending();

        Task<bool> CheckIfAnyFailed();

        Task<bool> CheckAnyPendingSendAndOnline();

        Task<List<SyncingEntity>> GetAllCurrentlyPushingAndErroredEntities();

        ISyncProcessor<TSyncableModel> GetSyncProcessorByModel<TSyncableModel>()
            where TSyncableModel : ISyncableModel;

        void StartHistoryBackgroundPull<TSyncableModel>(bool userRequested, object parameter, bool shouldPush = true, object requestBody = null)
            where TSyncableModel : ISyncableModel;

        IPullHistoryRecords<TSyncableModel> GetHistorySyncProcessorByModel<TSyncableModel>()
         where TSyncableModel : ISyncableModel;
    }
}

/*
 * Declares a per-model sync worker. Its logger, connection service, event aggregator, sync info
 * and app settings are all settable properties, so they can be assigned after construction, and it
 * exposes async Pull and Retry.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Sync.Interfaces
{
    public interface ISyncProcessor<TSyncableModel>
        where TSyncableModel : ISyncableModel
    {
        ILogger Logger { get; set; }

        IConnectionService TeamConnectionService { get; set; }

        Prism.Events.IEventAggregator EventAggregator { get; set; }

        ISyncInfoService SyncInfoService { get; set; }

        IAppSettingService AppSettingService { get; set; }

        Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null);

        /// <summary>
        /// userRequested defaults to true here, while every pull method in these interfaces makes
        /// the caller pass it.
        /// </summary>
        Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default(CancellationToken));
    }
}

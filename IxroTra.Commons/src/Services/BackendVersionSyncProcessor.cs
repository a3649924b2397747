/*
 * Pulls the backend version from the remote API and stores it locally. Pull fetches through the
 * base class's TryFetchRemoteEntities, using the version sync delay and no last-modified filter.
 * It reports any error through NotifyIfErrorOccured, upserts the fetched version through the
 * repository, and then publishes VersionSyncSuccessfulEvent. Retry only logs an exception.
 */
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class BackendVersionSyncProcessor : BaseSyncProcessor<BackendVersion>, IBackendVersionSyncProcessor
{
    private readonly IBackendVersionRepository _backendVersionRepository;

    public BackendVersionSyncProcessor(
        Interface.Logger.ILogger logger, 
        ISyncManager syncManager,
        IConnectionService connectionService, 
        IBackendVersionRepository backendVersionRepository, 
        ISyncInfoService syncInfoService, 
        IAppSettingService appSettingService, 
        RestApiServiceResolver restApiServiceResolver,
        IEventAggregator eventAggregator) : base(
            logger, 
            syncManager, 
            restApiServiceResolver, 
            connectionService, 
            syncInfoService, 
            appSettingService,
            eventAggregator)
    {
        _backendVersionRepository = backendVersionRepository;
    }


    public override async Task Pull(
        bool userRequested,
        object identifier,
        CancellationToken token,
        object requestBody = null,
        DateTimeOffset? lastModified = null)
    {
        // The `as` cast turns any identifier that is not an EntityItemIdentifier into null, and
        // that null is passed on to the fetch and the error report.
        var entityItemIdentifier = identifier as EntityItemIdentifier;
        var response = await TryFetchRemoteEntities<BackendVersion>(entityItemIdentifier,
            entityName: "version",
            syncDelaySeconds: AppSettingService.SyncDelay.VersionSyncDelaySeconds,
            cancellationToken: token,
            userRequested: userRequested,
            addLastModifiedParam: false,
            lastModified: null).ConfigureAwait(false);

        var result = response.Result;
        // When an error is reported, the method returns before the null check, so nothing is
        // merged and no success event is published.
        var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);
        if (syncError)
        {
            return;
        }
        // A null result ends the pull with only a log line, so the success event below is not
        // published.
        if (result is null)
        {
            Logger.Log($"[VERSION.PULL] Not merging result from Version fetch since exception was thrown");
            return;
        }
        else
        {
            var version = response.Result;
            if (version is not null)
            {
                await _backendVersionRepository.UpsertBackendVersion(version, token);
                Logger.Log($"[VERSION.PULL] Merged version result {version.Version}");
            }
        }

        // Reached only when there was no sync error and the result was non-null, so subscribers
        // learn of a successful version sync keyed by SyncKey.Version.
        EventAggregator.GetEvent<VersionSyncSuccessfulEvent>().Publish(SyncKey.Version);
    }

    public async Task Retry(
        EntityItemIdentifier entityItemIdentifier,
        List<string> responseBody,
        int retryCount,
        int partialRetryCount,
        bool userRequested = true,
        DateTimeOffset? lastSyncTime = null,
        string endpoint = null,
        CancellationToken token = default
        )
    {
        // The exception is logged, not thrown, so callers get a completed task and no retry
        // happens.
        LogException(new Exception("Retry is not supported for Version Sync"));
    }
}

/*
 * Pulls custom item templates from the remote API, stores them locally and announces the finished
 * sync. Pull passes the identifier and request body to FetchBatchCustomItemTemplates, which
 * fetches through the base class's TryFetchRemoteEntities and checks the returned key for an
 * error. On an error it stops early. Otherwise it maps any returned DTOs to models, upserts them
 * into the repository inside a logged timer, and publishes CustomItemTemplateSyncSuccessfulEvent.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Prism.Events;
using System.Collections;
using CustomItemTemplateDto = EvveRelDTO.CustomItemTemplate;

namespace IxroTra.Commons.Services;

public class CustomItemTemplateSyncProcessor : BaseSyncProcessor<CustomItemTemplate>, ICustomItemTemplateSyncProcessor
{
    /// <summary>
    /// Local store that receives the mapped templates. The base class's shared services are reached
    /// through its Logger, AppSettingService and EventAggregator members.
    /// </summary>
    private readonly ICustomItemTemplateRepository _customItemTemplateRepository;

    public CustomItemTemplateSyncProcessor(ICustomItemTemplateRepository customItemTemplateRepository, ILogger logger, ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService, ISyncInfoService syncInfoService,
        IAppSettingService appSettingService, IEventAggregator eventAggregator)
        : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
    {
        _customItemTemplateRepository = customItemTemplateRepository;
    }

    /// <summary>
    /// The identifier and request body are cast with "as", so a value of any other type arrives as
    /// null rather than throwing.
    /// </summary>
    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var entityItemIdentifier = identifier as EntityItemIdentifier;
        await FetchBatchCustomItemTemplates(entityItemIdentifier, requestBody as List<string>, userRequested, lastModified, token);
    }

    private async Task FetchBatchCustomItemTemplates(
        EntityItemIdentifier entityItemIdentifier,
        List<string> requestBody,
        bool userRequested,
        DateTimeOffset? lastSyncTime = null,
        CancellationToken token = default,
        string endpoint = null,
        int retryCount = 0,
        int partialRetryCount = 0)
    {
        // The wait between fetches comes from the CustomItemTemplateSyncDelaySeconds setting. The
        // endpoint and retryCount parameters are forwarded unchanged.
        var response = await TryFetchRemoteEntities<IEnumerable<CustomItemTemplateDto>>(entityItemIdentifier,
            "customItemTemplates", AppSettingService.SyncDelay.CustomItemTemplateSyncDelaySeconds, token, userRequested, true, lastSyncTime, endpoint, retryCount);
        var customItemTemplates = response.Result;
        var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested, "");

        // Returning here skips both the upsert and the success event.
        if (syncError)
        {
            Logger.Log($"[CUSTOMITEMTEMPLATE.PULL] Not merging result from Custom item template fetch since exception was thrown");
            return;
        }

        // A null result is only logged, and the success event below is still published.
        if (customItemTemplates == null)
        {
            Logger.Log($"[CUSTOMITEMTEMPLATE.PULL] No records to merge from Custom item template fetch");
        }
        else
        {
            // Select is lazy, so the mapping runs while the upsert enumerates it and again when
            // Count() is called for the log.
            var templates = customItemTemplates.Select(CustomItemTemplate.MapFromDto);

            using (Logger.LogTimer("[DB_CUSTOMITEMTEMPLATE_MERGE]"))
            {
                await _customItemTemplateRepository.UpsertCustomItemTemplates(templates, token);
                Logger.Log($"[CUSTOMITEMTEMPLATE.PULL] Merged Custom item template result - Count = {templates.Count()}");
            }
        }
        EventAggregator.GetEvent<CustomItemTemplateSyncSuccessfulEvent>().Publish(SyncKey.CustomItemTemplates);

    }
}

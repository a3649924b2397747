using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Prism.Events;
using IxroTra.Commons.PubSubEvents;

namespace IxroTra.Commons.Services;

/// <summary>
/// Sync Processor responsible for WorkOrderType entities
/// </summary>
public class WorkOrderTypeSyncProcessor : BaseSyncProcessor<WorkOrderType>, IWorkOrderTypeSyncProcessor
{
    private readonly IWorkOrderTypeRepository _workOrderTypeRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkOrderTypeSyncProcessor"/> class.
    /// </summary>
    public WorkOrderTypeSyncProcessor(ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService,
                                        ISyncInfoService syncInfoService,
                                        IAppSettingService appSettingService, IWorkOrderTypeRepository workOrderTypeRepository, IEventAggregator eventAggregator)
        : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
    {
        _workOrderTypeRepository = workOrderTypeRepository;
    }

    #region Merge-Sync Methods

    /// <summary>
    /// Retrieves all the work order types offline data, merges in any new updated data, and store the merged data.
    /// </summary>
    /// <param name="userRequested">Whether or not the user has requested a Manual Sync</param>
    /// <param name="identifier">The SyncIdentifier, as defined in IxroTra.Commons.Enums.SyncKey.</param>
    /// <param name="token">An <see cref="CancellationToken"/> used to cancel the async process.</param>
    /// <param name="requestBody">The body of the request.</param>
    /// <param name="lastModified">The last date/time that this data was updated, in order to gather only newer data.</param>
    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        // The cast with "as" yields null for any other identifier type, and that null is passed on
        // to the fetch unchecked.
        EntityItemIdentifier workOrderTypesItemId = identifier as EntityItemIdentifier;

        var workOrderTypeResponse = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Type>>(workOrderTypesItemId, "types", AppSettingService.SyncDelay.WorkOrderTypeSyncDelaySeconds, token, userRequested, false).ConfigureAwait(false);

        var workOrderTypes = workOrderTypeResponse.Result;

        // The explicit cast here throws InvalidCastException if identifier is not an
        // EntityItemIdentifier, unlike the "as" above.
        bool syncError = NotifyIfErrorOccured(workOrderTypeResponse.Key, (EntityItemIdentifier)identifier, userRequested);

        // On a fetch error nothing is merged and no success event is published, so subscribers
        // only hear about pulls that completed.
        if (syncError)
        {
            Logger.Log("[WORKORDERTYPE.PULL] Not merging results from workorder type fetch since exception was thrown");
            return;
        }

        // A null result still counts as a successful sync and falls through to publish the success
        // event.
        if (workOrderTypes == null)
        {
            Logger.Log("[WORKORDERTYPE.PULL] No records to merge from workorder type fetch");
        }
        else
        {
            // Every DTO is mapped before any database work, so a mapping exception leaves the
            // stored types untouched.
            var types = workOrderTypes.Select(WorkOrderType.MapFromDto).ToList();

            using (Logger.LogTimer("[DB_WORKORDERTYPE_MERGE]"))
            {
                var mergeResultMsg = await _workOrderTypeRepository.SimpleMerge(types, token).ConfigureAwait(false);
                Logger.Log($"[WORKORDERTYPE.PULL] {mergeResultMsg}");
            }
        }

        // Published after both the merged and the empty path, always with the WorkOrderTypes key.
        EventAggregator.GetEvent<WorkOrderTypeSyncSuccessfulEvent>().Publish(SyncKey.WorkOrderTypes);
    }
    #endregion
}

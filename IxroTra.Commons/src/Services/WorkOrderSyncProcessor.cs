using System.Net;
using System.Net.Http;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using EvveRelDTO;
using Trimble.Firebase;
using WorkOrder = EvveRelDTO.WorkOrder;
using IxroTra.Models;
using Site = IxroTra.Models.Site;
using Note = IxroTra.Models.Note;
using Document = IxroTra.Models.Document;
using Material = IxroTra.Models.Material;
using PurchaseOrder = IxroTra.Models.PurchaseOrder;
using OtherCharge = IxroTra.Models.OtherCharge;
using SiteEquipment = IxroTra.Models.SiteEquipment;
using WorkOrderTask = IxroTra.Models.WorkOrderTask;
using CustomItem = IxroTra.Models.CustomItem;
using SiteContacts = IxroTra.Models.SiteContacts;
using FormTemplate = IxroTra.Models.FormTemplate;
using Prism.Events;

namespace IxroTra.Commons.Services;

/// <summary>
/// Syncs work orders both ways. Pull fetches the assigned orders in batches and then fans out to
/// each module's processor. Push sends local edits and records the result of each order.
/// </summary>
public class WorkOrderSyncProcessor : BaseSyncProcessor<IxroTra.Models.WorkOrder> , IWorkOrderSyncProcessor
{
    private readonly IWorkOrderRepository _workOrderRepository;
    private readonly ILaborSyncProcessor _laborSyncProcessor;
    private readonly IPhaseCostTypeSyncProcessor _phaseCostTypeSyncProcessor;
    private readonly IPhaseRepository _phaseRepository;
    private readonly ILaborRepository _laborRepository;
    private readonly IDocumentRepository _documentRepository;
    private readonly INoteRepository _noteRepository;
    private readonly ISyncManager _syncManager;
    private readonly IAppSettingService _appSettingService;
    private readonly ISyncInfoRepository _syncInfoRepository;

    public WorkOrderSyncProcessor(IWorkOrderRepository workOrderRepository,
        ILaborRepository laborRepository,
        ILaborSyncProcessor laborSyncProcessor,
        IPhaseCostTypeSyncProcessor phaseCostTypeSyncProcessor,
        IPhaseRepository phaseRepository,
        IDocumentRepository documentRepository,
        INoteRepository noteRepository,
        ILogger logger,
        ISyncManager syncManager,
        ISyncInfoRepository syncInfoRepository,
        RestApiServiceResolver restApiServiceResolver,
        IConnectionService connectionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSettingService,
        IEventAggregator eventAggregator)
        : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
    {
        _workOrderRepository = workOrderRepository;
        _laborSyncProcessor = laborSyncProcessor;
        _laborRepository = laborRepository;
        _phaseCostTypeSyncProcessor = phaseCostTypeSyncProcessor;
        _phaseRepository = phaseRepository;
        _documentRepository = documentRepository;
        _noteRepository = noteRepository;
        _syncManager = syncManager;
        _syncInfoRepository = syncInfoRepository;
        _appSettingService = appSettingService;
        // The REST service is chosen once, at construction, from the demo-mode setting. A later
        // change to that setting does not switch the endpoint for this instance.
        _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.AppDemo : RestApiType.Default);
    }

    public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token)
    {
        var pendingWorkOrders = await _workOrderRepository.GetAllRecordsPendingSend<IxroTra.Models.WorkOrder>(token).ConfigureAwait(false);

        var erroredWorkOrders = (await _workOrderRepository.GetAllRecordsWithSendError<IxroTra.Models.WorkOrder>(token).ConfigureAwait(false));

        // Pending records come first and errored records after them. A record is listed twice if
        // both repository queries return it.
        List<SyncingEntity> syncingWorkOrders = pendingWorkOrders.Select(CreateSyncingEntityFromWorkOrder).ToList();
        syncingWorkOrders.AddRange(erroredWorkOrders.Select(CreateSyncingEntityFromWorkOrder).ToList());

        return syncingWorkOrders;
    }

    private SyncingEntity CreateSyncingEntityFromWorkOrder(IxroTra.Models.WorkOrder workOrder)
    {
        var workOrderPrimaryDescription = $"{workOrder.Site?.SiteName} - {workOrder.WorkOrderCode}";
        // A missing ServerLastModified becomes DateTimeOffset.MinValue rather than null. Consumers
        // therefore always receive a value.
        DateTimeOffset? serverLastModified = workOrder.ServerLastModified.HasValue ? new DateTimeOffset(workOrder.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;

        return new SyncingEntity(workOrder, workOrder.Id, workOrder.Id,
            "Work Order : " + workOrder.WorkOrderCode,
            string.Empty,
            workOrderPrimaryDescription,
            workOrder.IsSynced, SyncableEntityType.WorkOrder,
            serverLastModified);
    }

    public async Task<bool> HasPendingPush(CancellationToken token)
    {
        return (await _workOrderRepository.GetAllRecordsPendingSend<IxroTra.Models.WorkOrder>(token)).Any();
    }

    public async Task<bool> HasSyncError(CancellationToken token = default)
    {
        var erroredEntities = await _workOrderRepository.GetAllRecordsWithSendError<IxroTra.Models.WorkOrder>(token);
        return erroredEntities.Any();
    }


    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object? requestBody = null, DateTimeOffset? lastModified = default)
    {
        var entityItemIdentifier = identifier as EntityItemIdentifier;

        var localWorkOrders = await _workOrderRepository
                                    .GetWorkOrdersAssignedToTechnician(AppSettingService.LoggedInTechnicianCode, token)
                                    .ConfigureAwait(false);

        var workOrderIds = localWorkOrders.Select(w => w.Id.ToString()).ToList();

        // Remove new Offline WorkOrders from Requests
        var newWorkOrderIds = await _workOrderRepository
                  .GetNewWorkOrdersYetToSync(token);

        if (newWorkOrderIds.Any())
        {
            // Work orders created offline and not yet sent are removed from the request. The
            // server has no copy of them, and asking for them would return errors. Guid.Parse
            // throws if a local id is not a valid Guid string.
            workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
        }

        await FetchBatchWorkOrders(entityItemIdentifier, workOrderIds, userRequested, lastModified, token);
    }

    private async Task FetchBatchWorkOrders(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = default,
                                    CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
    {
        // Ids in this list get their modules pulled with a reset sync time, so every record is
        // fetched again. Ids in the list below are pulled from lastSyncTime onward, as a delta.
        var workOrdersIdsToFetchModulesWithResetTime = new List<string>();
        var workOrderIdsToFetchModulesWithLastSyncTime = new List<string>();
        var newJobCodes = new List<string>();

        var localWorkOrdersAssignedToTechnician = await _workOrderRepository
                                    .GetWorkOrdersAssignedToTechnician(AppSettingService.LoggedInTechnicianCode, token)
                                    .ConfigureAwait(false);

        // Existing JW Sites or JobCodes - Will be used to get all Kegs
        var workOrderJobCodes = localWorkOrdersAssignedToTechnician.Where(w => w.JobWorkOrder).Select(s => s.Job?.JobCode).ToList();

        // Exclude WorkOrders from including Modules(For eg: Labor, Notes, Forms etc.,) in request body (For eg: Complete, Excluded etc.,)
        var excludedWorkOrderIds = localWorkOrdersAssignedToTechnician.Where(w => w.Excluded || w.Complete).Select(w => w.Id.ToString());

        // Completed or excluded orders stay in the work-order request, but their modules are not
        // fetched. For example, if orders A, B and C are requested and B is complete, only A and C
        // go on to the module pull.
        var nonExcludedWorkOrderIds = requestBody.Where(w => !excludedWorkOrderIds.Contains(w)).ToList();

        var response = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrder>>(entityItemIdentifier,
            "workOrders", AppSettingService.SyncDelay.WorkOrderSyncDelaySeconds, requestBody, token, userRequested, true,
            lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

        var remoteWorkOrders = response.Result;
        bool hasError = NotifyIfErrorOccured(response.Key, entityItemIdentifier);
        // On a fetch error the method returns before the Site pull, the module pulls and the
        // BatchSyncSuccessfulEvent. Listeners therefore get no completion event for this batch.
        if (hasError) return;

        if (remoteWorkOrders == null || remoteWorkOrders.Count() == 0)
        {
            Logger.Log("[WORKORDER.PULL] No records to merge from WorkOrders batch fetch");
        }
        else
        {
            // Records whose SyncErrorCode is non-zero are dropped before the merge. Only clean
            // records reach the local database.
            var remoteWorkOrdersMobile = remoteWorkOrders.Where(w => w.SyncErrorCode == 0).Select(IxroTra.Models.WorkOrder.MapFromDto).ToList();

            // Requested WorkOrders -> Now Complete, Excluded - Will be used to reset the last sync key of its modules for DELTA
            //remoteWorkOrdersMobile => Request Work Orders - (Keep removing)  Complete or Excluded status = WOs that need resetting!!
            workOrdersIdsToFetchModulesWithResetTime.AddRange(remoteWorkOrdersMobile.Where(w => !nonExcludedWorkOrderIds.Contains(w.Id.ToString()) &&
                                                                                                !w.Excluded && !w.Complete).Select(w => w.Id.ToString()));

            // An id is never in both the reset list and the delta list. An id in the reset list is
            // removed here.
            workOrderIdsToFetchModulesWithLastSyncTime = nonExcludedWorkOrderIds.Where(w => !workOrdersIdsToFetchModulesWithResetTime.Contains(w)).ToList();

            // New Work Orders
            newJobCodes.AddRange(remoteWorkOrdersMobile.Where(w => w.JobWorkOrder && !workOrderJobCodes.Contains(w.Job?.JobCode)).Select(w => w.Job?.JobCode)!);
            newJobCodes = newJobCodes.Distinct().ToList();

            // The merge baseline is limited to the local orders that were actually requested.
            var localWorkOrders = localWorkOrdersAssignedToTechnician.Where(w => requestBody.Contains(w.Id.ToString())).ToList();

            using (Logger.LogTimer("[DB_WORKORDER_MERGE]"))
            {
                int index = 0;
                // Results are merged 50 at a time. For example, 120 orders are merged as chunks of
                // 50, 50 and 20, and the log ranges read 1-50, 51-100 and 101-120.
                int chunkRange = 50;
                foreach (var chunkItem in remoteWorkOrdersMobile.ChunkBy(chunkRange))
                {
                    // Newly Assigned Work Orders to technician
                    // Note: Since we are adding all WOs which are not present in the local list(that are assigned to the tech before) in chunks, it makes
                    //       the local list to contain mutliple same entities(extremely rare case because not many WOs be newly assigned to a tech which
                    //       would result in multile chunks), in order to soltuion we may remove the check which iterates chunks and checks whether WOs
                    //       this or that chunk are in local list or not. We can add all newly assigned WOs in a single fetch as we do in kegs.
                    var remoteWOsNewlyAssignedtoTech = chunkItem.Where(l => !localWorkOrders.Select(ll => ll.Id).Contains(l.Id)).ToList();

                    if (remoteWOsNewlyAssignedtoTech.Count > 0)
                    {
                        // Orders that are new to the technician are loaded from local history, if
                        // present, so that DeltaMerge updates the existing row instead of
                        // inserting a second one. This list keeps growing across chunks.
                        localWorkOrders.AddRange(await _workOrderRepository.GetHistoryWorkOrders(remoteWOsNewlyAssignedtoTech.Select(w => w.Id), token));
                    }

                    var mergeResultMsg = await _workOrderRepository.DeltaMerge(chunkItem.ToList(), localWorkOrders, token).ConfigureAwait(false);

                    Logger.Log($"[WORKORDER.PULL] {mergeResultMsg} [{(chunkRange * index) + 1} - {(chunkRange * index) + chunkItem.Count()}]");
                    // An empty ItemId publishes Guid.Empty. Otherwise ItemId must parse as a Guid,
                    // or Guid.Parse throws.
                    var workOrderId = string.IsNullOrEmpty(entityItemIdentifier.ItemId) ? Guid.Empty : Guid.Parse(entityItemIdentifier.ItemId);
                    EventAggregator.GetEvent<WorkOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.WorkOrders, workOrderId));
                    index++;
                }
            }
        }

        var siteEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Site };
        var synkey = siteEntityIdentifier.GetSyncKey();
        // Sites are pulled only when no sync info exists yet for the Site key, which means on the
        // first sync. This runs before the module pulls, which depend on site data.
        if (await _syncInfoRepository.Read(synkey, token) == null) 
        {
            var siteSyncProcessor = _syncManager.GetSyncProcessorByModel<Site>();
            await siteSyncProcessor.Pull(userRequested, siteEntityIdentifier, token);
        }

        List<Task> tasks = new List<Task>();

        if (newJobCodes.Any())
        {
            // The phase task swallows its own exceptions. A phase failure therefore does not fault
            // Task.WhenAll below.
            var batchPhaseTask = FetchBatchWOPhase(true, newJobCodes, token);

            tasks.Add(batchPhaseTask);
        }

        if (workOrderIdsToFetchModulesWithLastSyncTime.Any())
        {
            // fetch existing work orders modules
            var syncTasksOfExistingWorkOrders = FetchWorkOrderModules(userRequested, workOrderIdsToFetchModulesWithLastSyncTime, lastSyncTime, token);

            tasks.AddRange(syncTasksOfExistingWorkOrders);
        }

        if (workOrdersIdsToFetchModulesWithResetTime.Any())
        {
            DateTimeOffset? resetLastSyncTime = default;

            if (nonExcludedWorkOrderIds.Any())
            {
                // This fixed early date acts as a reset marker that makes the module processors
                // return every record. It is used only when at least one non-excluded id was
                // requested. Otherwise the default of null is passed.
                resetLastSyncTime = new DateTimeOffset(year: 1967, month: 1, day: 1, hour: 0, minute: 0, second: 0, TimeSpan.Zero);
            }

            // fetch new work orders modules
            var syncTasksOfNewWorkOrders = FetchWorkOrderModules(userRequested, workOrdersIdsToFetchModulesWithResetTime, resetLastSyncTime, token);

            tasks.AddRange(syncTasksOfNewWorkOrders);
        }

        // no work orders case - after force push on server(rare)
        if (!workOrderIdsToFetchModulesWithLastSyncTime.Any() && !workOrdersIdsToFetchModulesWithResetTime.Any())
        {
            // As like fetch site after and before work order event, we are firing silent events 
            RaiseSyncStatusEventForChildModules();
        }

        // ContinueWith runs whether or not the tasks fault, so the batch event is always
        // published. Task exceptions are not observed here.
        await Task.WhenAll(tasks).ContinueWith(arg =>
        {
            // we do not want it attach it to full sync flow, otherwise it might cause circular get device calls!
            EventAggregator.GetEvent<BatchSyncSuccessfulEvent>().Publish(WorkOrderSyncKey.WorkOrders);

        });
    }
    /// <summary>
    /// Publishes a success event with an empty id for every module. The set of events must match
    /// the modules that FetchWorkOrderModules and the site pulls cover, or some listener will wait
    /// forever.
    /// </summary>
    private void RaiseSyncStatusEventForChildModules()
    {
        // Events fired to indicate there are no modules that needs syncing
        Guid emptyWorkOrderId = Guid.Empty;

        // publish labor delivered event
        EventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Labor, emptyWorkOrderId));

        // publish notes delivered event
        EventAggregator.GetEvent<NoteSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Note, emptyWorkOrderId));

        // publish docs-images delivered event
        EventAggregator.GetEvent<DocumentSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.DocsImages, emptyWorkOrderId));

        // publish materials delivered event
        EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Materials, emptyWorkOrderId));

        // publish purchase order delivered event
        EventAggregator.GetEvent<PurchaseOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.PurchaseOrders, emptyWorkOrderId));

        // publish other charges delivered event
        EventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.OtherCharges, emptyWorkOrderId));

        // publish site equipment event
        EventAggregator.GetEvent<SiteEquipmentSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.SiteEquipment, string.Empty));

        // publish history delivered event
        EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.History, string.Empty));

        // publish tasks delivered event
        EventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Task, emptyWorkOrderId));

        // publish customitem delivered event
        EventAggregator.GetEvent<CustomItemSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.CustomItem, emptyWorkOrderId));

        // publish sitecontacts delivered event
        EventAggregator.GetEvent<SiteContactsSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.SiteContacts, string.Empty));

        // publish forms delivered event
        EventAggregator.GetEvent<FormsSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.Forms, string.Empty));

        // publish service contract delivered event
        EventAggregator.GetEvent<ServiceContractSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.ServiceContract, string.Empty));

        // publish payment delivered event
        EventAggregator.GetEvent<PaymentSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Payment, emptyWorkOrderId));
    }

    /// <summary>
    /// Starts every module pull at once, without awaiting, and returns the tasks. The caller must
    /// await them.
    /// </summary>
    private List<Task> FetchWorkOrderModules(bool userRequested, List<string> workOrderIds, DateTimeOffset? lastSyncTime, CancellationToken token)
    {
        List<Task> tasks = new List<Task>();

        // fetch labor
        var laborEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Labor, ParentItemType = EntityItemType.WorkOrder };
        var syncLaborTask = _laborSyncProcessor.Pull(userRequested, laborEntityIdentifier, token, workOrderIds, lastSyncTime);
        tasks.Add(syncLaborTask);

        // fetch notes
        var noteEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Note, ParentItemType = EntityItemType.WorkOrder };
        var syncNoteTask = _syncManager.GetSyncProcessorByModel<Note>().Pull(userRequested, noteEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncNoteTask);

        // fetch docsImages
        var documentEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Document, ParentItemType = EntityItemType.WorkOrder };
        var syncDocumentTask = _syncManager.GetSyncProcessorByModel<Document>().Pull(userRequested, documentEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncDocumentTask);

        // fetch material
        var materialEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Material, ParentItemType = EntityItemType.WorkOrder };
        var syncMaterialTask = _syncManager.GetSyncProcessorByModel<Material>().Pull(userRequested, materialEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncMaterialTask);

        // fetch purchase order
        var purchaseOrderEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.PurchaseOrder, ParentItemType = EntityItemType.WorkOrder };
        var syncPurchaseOrderTask = _syncManager.GetSyncProcessorByModel<PurchaseOrder>().Pull(userRequested, purchaseOrderEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncPurchaseOrderTask);

        // fetch other charges
        var otherChargesEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.OtherCharges, ParentItemType = EntityItemType.WorkOrder };
        var syncOtherChargesTask = _syncManager.GetSyncProcessorByModel<OtherCharge>().Pull(userRequested, otherChargesEntityIdentifier, token,
             workOrderIds, lastSyncTime);
        tasks.Add(syncOtherChargesTask);

        // fetch site equipment - siteCode already to be in requestbody
        // request body (work order ids) are used in model validation action filters to check whether the site code of site equipment exists or not
        // NOTE - temporary fix for will be addressed in api end to get rid of body with site code
        var siteEquipmentEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.SiteEquipment, ParentItemType = EntityItemType.Site };
        var siteEquipmentTask = _syncManager.GetSyncProcessorByModel<SiteEquipment>().Pull(userRequested, siteEquipmentEntityIdentifier, token,
            new List<string>(), lastSyncTime);
        tasks.Add(siteEquipmentTask);

        // fetch history
        var historyEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.History, ParentItemType = EntityItemType.Site };
        var syncHistoryTask = _syncManager.GetHistorySyncProcessorByModel<IxroTra.Models.WorkOrder>().PullHistory(userRequested, historyEntityIdentifier, token,
                                workOrderIds, lastSyncTime);
        tasks.Add(syncHistoryTask);

        // fetch tasks
        var taskEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Tasks, ParentItemType = EntityItemType.WorkOrder };
        var syncTasks = _syncManager.GetSyncProcessorByModel<WorkOrderTask>().Pull(userRequested, taskEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncTasks);

        // fetch customitem
        var customItemEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.CustomItem, ParentItemType = EntityItemType.WorkOrder };
        var syncCustomItemTasks = _syncManager.GetSyncProcessorByModel<CustomItem>().Pull(userRequested, customItemEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncCustomItemTasks);

        // fetch siteContacts
        var siteContactsEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.SiteContacts, ParentItemType = EntityItemType.Site };
        var syncSiteContactsTask = _syncManager.GetSyncProcessorByModel<SiteContacts>().Pull(userRequested, siteContactsEntityIdentifier, token,
                    workOrderIds, lastModified: null);
        tasks.Add(syncSiteContactsTask);

        // fetch Forms
        var siteFormsEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.FormTemplate, ParentItemType = EntityItemType.Site };
        var syncFormsTask = _syncManager.GetSyncProcessorByModel<FormTemplate>().Pull(userRequested, siteFormsEntityIdentifier, token,
                     new List<string>(), lastSyncTime);
        tasks.Add(syncFormsTask);

        // fetch Service Contracts - send all work orders because some WO have SCs whose DS was not encountered in the GSI's forms or assets
        var serviceContractEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.SiteServiceContract, ParentItemType = EntityItemType.Site };
        var syncServiceContractTask = _syncManager.GetSyncProcessorByModel<SiteServiceContract>().Pull(userRequested, serviceContractEntityIdentifier, token,
                     workOrderIds, lastModified: null);
        tasks.Add(syncServiceContractTask);

        // fetch payments
        var paymentsEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Payment, ParentItemType = EntityItemType.WorkOrder };
        var syncPaymentsTask = _syncManager.GetSyncProcessorByModel<IxroTra.Models.Payment>().Pull(userRequested, paymentsEntityIdentifier, token,
                     workOrderIds, lastSyncTime);
        tasks.Add(syncPaymentsTask);

        return tasks;
    }

    private async Task FetchBatchWOPhase(bool userRequested, List<string?> workOrderJobCodes, CancellationToken token)
    {
        try
        {
            var phaseEntityIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Phase, ParentItemType = EntityItemType.WorkOrder };

            // Pull is awaited here, so the try/catch also sees its asynchronous exceptions. The
            // task added by the caller completes only after the phase pull finishes.
            await _phaseCostTypeSyncProcessor.Pull(userRequested, phaseEntityIdentifier, token,
                                        workOrderJobCodes!);
        }
        catch (Exception fetchBatchWOPhaseException)
        {
            Logger.Log($"Error occured in WorkOrderSyncProcessor class - FetchBatchWOPhase method: {fetchBatchWOPhaseException.Message}, {fetchBatchWOPhaseException.StackTrace}");
        }
    }

    // Retry workorders
    // Retry labors (2nd level individual and 3rd level fetch)
    // Retry phases
    public async override Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount,
                            bool userRequested = true, DateTimeOffset? lastSyncTime = default, string? endpoint = null,
                            CancellationToken token = default)
    {
        // The base retry runs first, and the matching fetch then runs again with the same retry
        // counters. History identifiers go to the history fetch and all other identifiers go to
        // the work-order fetch.
        await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

        if (entityItemIdentifier.ItemType == EntityItemType.History)
        {
            await FetchBatchHistoryWorkOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
        else
        {
            // fetch individual WorkOrder Sync API calls
            await FetchBatchWorkOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
    }

    public async Task PullItem(EntityItemIdentifier workOrderIdentifier, bool userRequested, CancellationToken token = default, DateTimeOffset? lastModified = default)
    {
        // The Guid.Empty comparison is made against a string, so it never matches. Only a null or
        // empty ItemId reaches the throw. NotSyncingEvent is published before throwing so that the
        // UI leaves its syncing state.
        if (string.IsNullOrEmpty(workOrderIdentifier.ItemId) || workOrderIdentifier.ItemId.Equals(Guid.Empty)) 
        {
            EventAggregator.GetEvent<NotSyncingEvent>().Publish();
            throw new ArgumentException("[WORKORDER.PULLITEM] WorkOrder client Id is 0");
        }

        // Remove new Offline WorkOrders from Requests
        var newWorkOrderIds = await _workOrderRepository
                  .GetNewWorkOrdersYetToSync(token);

        // Orders created offline and still unsent are skipped quietly, because the server does not
        // know them yet. A non-Guid ItemId makes Guid.Parse throw here.
        if(newWorkOrderIds.Contains(Guid.Parse(workOrderIdentifier.ItemId)))
        {
            EventAggregator.GetEvent<NotSyncingEvent>().Publish();
            return;
        }

        await PullCoreDataAsync(workOrderIdentifier, userRequested, token, lastModified)
                        .ConfigureAwait(false);
    }

    private async Task PullCoreDataAsync(EntityItemIdentifier workOrderIdentifier, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = default)
    {
        List<string> workOrderIds = new List<string>() { workOrderIdentifier.ItemId };


        // The list can hold a single null entry if the order is not stored locally.
        List<IxroTra.Models.WorkOrder> localWorkOrders = new List<IxroTra.Models.WorkOrder>
        {
            await _workOrderRepository.Read(workOrderIdentifier.ItemId, token)
        };

        var response = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrder>>(workOrderIdentifier,
            "workOrders", AppSettingService.SyncDelay.WorkOrderDetailSyncDelaySeconds,
            workOrderIds, token, userRequested, true, lastModified)
            .ConfigureAwait(false);

        var remoteWorkOrders = response.Result;

        bool hasError = NotifyIfErrorOccured(response.Key, workOrderIdentifier, userRequested);
        if (remoteWorkOrders == null || remoteWorkOrders.Count() == 0 || hasError)
        {
            Logger.Log("[WORKORDER.PULL] No records to merge from WorkOrder Individual Pull");
            return;
        }

        var remoteWorkOrderDto = remoteWorkOrders.FirstOrDefault(w => w.Id == Guid.Parse(workOrderIdentifier.ItemId));

        if (remoteWorkOrderDto != null) 
        {
            var remoteWorkOrderMobile = IxroTra.Models.WorkOrder.MapFromDto(remoteWorkOrderDto);

            // Deleted, excluded or completed orders are removed from the local store. Listeners
            // are notified before the delete.
            if (remoteWorkOrderMobile.IsDeleted || remoteWorkOrderMobile.Excluded || remoteWorkOrderMobile.Complete) 
            {
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Publish(remoteWorkOrderMobile);
                await _workOrderRepository.Delete(remoteWorkOrderMobile, token);

                // To hard reset history workpage when wo comes to the tech by force push
                if (remoteWorkOrderMobile.Excluded || remoteWorkOrderMobile.Complete)
                {
                    // Reuses the reset date so that the history modules for this order are fetched
                    // in full.
                    DateTimeOffset? resetLastSyncTime = new DateTimeOffset(year: 1967, month: 1, day: 1, hour: 0, minute: 0, second: 0, TimeSpan.Zero);

                    // NOTE - If we dont fetch the modules here then the whole system closes down to sync in 2nd time unless we do full sync!
                    // NOTE - Rewrite this. How we can mark ModuleSyncInfoType module type (Labor, Note, Doc, Material, Material, Rental Asset, PO)
                    // by marking Module sync -> Completed. So we we request sync them. It will be IgnoreRequestOffline...

                    var entityItemIdentifier = new EntityItemIdentifier { ItemId = remoteWorkOrderMobile.JobSiteId, ItemType = EntityItemType.History,
                                                ParentId = remoteWorkOrderMobile.JobSiteId, ParentItemType = EntityItemType.WorkOrder };

                    List<Task> tasks = FetchHistoryOfModules(userRequested: true, entityItemIdentifier, new List<string> { remoteWorkOrderMobile.Id.ToString() }, resetLastSyncTime, token);

                    await Task.WhenAll(tasks);
                }
            }
            else
            {
                // In demo mode the local row is not updated, but the success event still fires.
                if (!AppSettingService.AppInDemoMode)
                {
                    await _workOrderRepository.Update(remoteWorkOrderMobile, token).ConfigureAwait(false);
                }

                Logger.Log("[WORKORDER.PULL] WorkOrder " + remoteWorkOrderMobile.WorkOrderCode + " is successfully updated");
                Guid workOrderId = string.IsNullOrEmpty(workOrderIdentifier.ItemId) ? Guid.Empty : Guid.Parse(workOrderIdentifier.ItemId);
                EventAggregator.GetEvent<WorkOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.WorkOrderCoreData, workOrderId));
            }
        }
    }
    #region SyncPush
    public async Task<PushResult> Push(CancellationToken token)
    {
        // Only one push runs at a time. A concurrent request returns NotAttempted instead of
        // waiting.
        bool pushLockObtained = TryGetPushLock();
        if (pushLockObtained)
        {
            return await StartPushAsync(token);
        }

        return FinishPush(PushResultType.NotAttempted, "[WORKORDER.PUSH] Push already running. Ignoring new push request.");
    }

    private async Task<PushResult> StartPushAsync(CancellationToken token)
    {
        Logger.Log($"[WORKORDER.PUSH] PUSH STARTING");
        try
        {
            // Get dirty WorkOrder entities (Not Sent) first because we cannot push child modules without sending the Parent WorkOrder records
            var dirtyWorkOrder = await _workOrderRepository.GetAllRecordsPendingSend<IxroTra.Models.WorkOrder>(token)
                        .ConfigureAwait(false);

            var erroredWorkOrder = await _workOrderRepository.GetAllRecordsWithSendError<IxroTra.Models.WorkOrder>(token)
                        .ConfigureAwait(false);

            // Errored records are retried together with pending ones in a single POST.
            dirtyWorkOrder.AddRange(erroredWorkOrder);

            if (!dirtyWorkOrder.Any())
            {
                return FinishPush(PushResultType.NotAttempted, $"[WORKORDER.PUSH] No dirty WorkOrder records to push");
            }
            // The connection is checked only after confirming there is something to push, which
            // avoids a network probe when nothing is dirty.
            bool isOnline = await TeamConnectionService.CheckConnectionForPortal(token)
                                .ConfigureAwait(false);

            if (!isOnline)
            {
                return FinishPush(PushResultType.NotAttempted, $"[WORKORDER.PUSH] Offline. Push aborted.");
            }

            var entityItemIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder };
            await UpdateWorkOrderAsync(dirtyWorkOrder, entityItemIdentifier, token);

            return FinishPush(PushResultType.Succeeded, $"[WorkOrder.PUSH] Push Completed!");

        }
        catch (OperationCanceledException e)
        {
            // PostResponseEvent is published on both cancellation and failure so that listeners
            // can clear their pushing state. Cancellation is not logged as an exception.
            EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
            return FinishPush(PushResultType.Failed, e.Message);
        }
        catch (Exception e)
        {
            LogException(e);
            EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
            return FinishPush(PushResultType.Failed, e.Message);
        }
    }

    private async Task UpdateWorkOrderAsync(IEnumerable<IxroTra.Models.WorkOrder> dirtyWorkOrderList, EntityItemIdentifier entityItemIdentifier,
                                        CancellationToken token)
    {
        List<EvveRelDTO.WorkOrder> dirtyWorkOrderDtoList = dirtyWorkOrderList.Select(IxroTra.Models.WorkOrder.MapToDto).ToList();

        var response = await _restApiService.Post<IEnumerable<EvveRelDTO.WorkOrder>, IEnumerable<EvveRelDTO.WorkOrder>>
                         (entityItemIdentifier, dirtyWorkOrderDtoList, token).ConfigureAwait(false);

        // If the whole request fails, every sent order is marked failed with the same code and
        // message. Otherwise each returned order is judged on its own SyncErrorCode.
        FailedSyncKey syncKey = GetFailedSyncKey(response.HttpStatusCode);
        var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false);

        if (hasError)
        {
            await ProcessPushError(dirtyWorkOrderList, (int)response.HttpStatusCode, response.ErrorMessage, entityItemIdentifier, token);
        }
        else
        {
            await ProcessPushSuccess(response.Result, dirtyWorkOrderList, entityItemIdentifier, token);
        }
    }

    private async Task<List<IxroTra.Models.WorkOrder>> GetPendingAndErroredRecordsToSync(CancellationToken token)
    {
        var dirtyWorkOrders = await _workOrderRepository.GetAllRecordsPendingSend<IxroTra.Models.WorkOrder>(token)
                        .ConfigureAwait(false);

        var erroredWorkOrders = await _workOrderRepository.GetAllRecordsWithSendError<IxroTra.Models.WorkOrder>(token)
                        .ConfigureAwait(false);

        dirtyWorkOrders.AddRange(erroredWorkOrders);

        return dirtyWorkOrders;
    }

    private async Task ProcessPushSuccess(IEnumerable<WorkOrder> workOrderDto, IEnumerable<IxroTra.Models.WorkOrder> dirtyWorkOrderList,
                        EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        var workOrders = workOrderDto.Select(w => IxroTra.Models.WorkOrder.MapFromDto(w)).ToList();

        // Extra measure taken to revert push system which was designed to distinguish which entities are with the error and which has
        // been merged with the latest delta of the server but returns too many 409 precondition failed
        // the below logic gets all the current pending/errored records in the db and gets the workorders that are changed in db post push
        // Capture those records so that we dont let those updates lost by removing those records from the push response
        var dirtyWorkOrdersCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

        var pendingWorkOrdersChangedAfterPush = dirtyWorkOrdersCurrentlyInDb.Where(currentWorkOrder =>
                                                 dirtyWorkOrderList.Any(sentWorkOrder => currentWorkOrder.Id == sentWorkOrder.Id
                                                        && currentWorkOrder.LastModified > sentWorkOrder.LastModified)).ToList();

        // Orders edited during the push are left out of the response merge. Upserting the server
        // copy would overwrite the newer local edit.
        workOrders.RemoveAll(wo => pendingWorkOrdersChangedAfterPush.Any(pendingwo => pendingwo.Id == wo.Id));

        foreach (var workorder in workOrders)
        {
            FailedSyncKey syncKey = GetFailedSyncKey((HttpStatusCode)workorder.SyncErrorCode);
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false, workorder.SyncErrorMessage);

            if (!hasError)
            {
                Logger.Log($"[WorkOrder.PUSH] Updating WorkOrder with Id {workorder.Id}");
                await _workOrderRepository.Upsert(workorder, token);

                // Event for billing aggregate
                var workOrderEntityIdentifier = new EntityItemIdentifier(workorder);
                EventAggregator.GetEvent<EntityPostResponseEvent>()
                                    .Publish(new EntityPostStateChanged(false, false, workOrderEntityIdentifier));
            }
            else
            {
                // For a precondition failure, the server has a newer version. The record is marked
                // as sent and the server copy is pulled again, starting one minute before the
                // stored ServerLastModified. ServerLastModified must have a value here, or .Value
                // throws.
                if (syncKey == FailedSyncKey.PreconditionFailed)
                {
                    await _workOrderRepository.UpdateAsSent<IxroTra.Models.WorkOrder>(workorder.Id);

                    // Workorder changed locally post push, now merge the delta of updated work order
                    var localWO = await _workOrderRepository.Read(workorder.Id, token);
                    if (localWO != null)
                    {
                        var entityItemidentifier = new EntityItemIdentifier { ItemId = workorder.Id.ToString(), ItemType = EntityItemType.WorkOrder };
                        // PullItem is called with a default token, so this re-pull ignores
                        // cancellation of the push.
                        await PullItem(entityItemidentifier, true, default, localWO.ServerLastModified.Value.AddMinutes(-1));
                    }
                }
                else
                {
                    await ProcessPushError(new List<IxroTra.Models.WorkOrder> { workorder }, workorder.SyncErrorCode, workorder.SyncErrorMessage, entityItemIdentifier, token);
                }
            }
        }

        // Start syncing leftover newly created work orders that were not sent previous time in SyncPush
        // By pass individual firing of Background Push because new work orders sync is the last process in Full sync chain
        // and set force push param
        if (dirtyWorkOrderList.Any(dirtyWO => dirtyWO.IsNewWorkOrder &&
                                    workOrders.Any(resultWO => resultWO.Id == dirtyWO.Id &&
                                    GetFailedSyncKey((HttpStatusCode)resultWO.SyncErrorCode) == FailedSyncKey.None)))
        {
            _syncManager.StartBackgroundPush(true);
        }
        else
        {
            if (pendingWorkOrdersChangedAfterPush.Any())
            {
                await StartPushAsync(token);
            }
        }
    }

    private async Task ProcessPushError(IEnumerable<IxroTra.Models.WorkOrder> dirtyWorkOrderList, int syncErrorCode, string syncErrorMessage,
                                             EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        foreach (var dirtyWorkOrder in dirtyWorkOrderList)
        {
            Logger.Log($"[WorkOrder.PUSH] Error in Updating WorkOrder with Id {dirtyWorkOrder.Id}");
            // Each order keeps the code and message given to it here. A later push picks it up
            // through GetAllRecordsWithSendError.
            await _workOrderRepository.UpdateFailedToSend<IxroTra.Models.WorkOrder>(dirtyWorkOrder.Id, syncErrorCode, syncErrorMessage, token).ConfigureAwait(false);
        }

        // Silent crash report when push fails -getting timeout exceptions in issue report
        CrashAnalytics.Instance?.LogEvent("WorkOrderSyncProcessor.PushError", null!);


        // Event for billing aggregate
        EventAggregator.GetEvent<EntityPostResponseEvent>()
                            .Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
    }
    #endregion SyncPush

    #region GetRequestUri
    protected string GetRequestUri(object identifier) => RequestUriBuilder.BuildEndpoint((EntityItemIdentifier)identifier, HttpMethod.Post,
                                                                                        "workOrders");

    #endregion GetRequestUri

    public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object? requestBody = null, DateTimeOffset? lastModified = default)
    {
        var historyEntityIdentifier = identifier as EntityItemIdentifier;
        List<string> workOrderIds = new List<string>();

        // First time sync of history - hard code to correct / update the below code in case of any changes
        if (string.IsNullOrEmpty(historyEntityIdentifier.ParentId) && requestBody == null)
        {
            var localWorkOrders = await _workOrderRepository
                                    .GetWorkOrdersAssignedToTechnician(AppSettingService.LoggedInTechnicianCode, token);

            workOrderIds = localWorkOrders.Select(w => w.Id.ToString()).ToList();
        }
        else
        {
            // Req available in Refresh button on History Tab (Trigerring specifc site)
            workOrderIds = requestBody as List<string>;
        }

        // Remove new Offline WorkOrders from Requests
        var newWorkOrderIds = await _workOrderRepository
                  .GetNewWorkOrdersYetToSync(token);

        if (newWorkOrderIds.Any())
        {
            workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
        }

        // With nothing left to request, the history event is published at once so that the
        // caller's wait completes.
        if(!workOrderIds.Any())
        {
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.History, historyEntityIdentifier.ParentId));
            return;
        }

        await FetchBatchHistoryWorkOrders(historyEntityIdentifier, workOrderIds, userRequested, lastModified, token);
    }

    private async Task FetchBatchHistoryWorkOrders(EntityItemIdentifier historyEntityItemIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = default,
                                    CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
    {
        var response = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrder>>(historyEntityItemIdentifier,
                            "history", AppSettingService.SyncDelay.HistorySyncDelaySeconds,
                            requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

        var remoteHistoryWorkOrders = response.Result;
        bool hasError = NotifyIfErrorOccured(response.Key, historyEntityItemIdentifier, true);
        if (hasError) return;

        if (remoteHistoryWorkOrders == null)
        {
            Logger.Log("[HISTORYWORKORDER.PULL] No records to merge from History WorkOrders batch fetch");
        }
        else if (remoteHistoryWorkOrders.Count() > 0)
        {
            var remoteWorkOrdersMobile = remoteHistoryWorkOrders.Where(w => w.SyncErrorCode == 0).Select(IxroTra.Models.WorkOrder.MapFromDto);

            // History response from API does not contain SiteId and JobCode. We cannot get this info. So fetching the local siteId or jobcode
            // In former/older versions of API, pricebookType in history response was JobWorkOrder. Apparently, history workorder always had
            // false value for it. Therefore, work order data from local db was fetched
            // First, seperate the work orders with siteCode and jobCode, and then work orders without (deleted work orders)

            var remoteSiteOrJobCodes = remoteWorkOrdersMobile.Select(w => w.JobSiteId).Distinct();

            var localWorkOrdersForRemoteSiteCodes = await _workOrderRepository.GetHistoryWorkOrders(remoteSiteOrJobCodes, token).ConfigureAwait(false);

            // Deleted orders are loaded by their own ids as well, so the merge can find and remove
            // them locally.
            var deletedRemoteWorkOrders = remoteWorkOrdersMobile.Where(w => w.IsDeleted).Distinct().ToList();

            // Deleted Work orders not in local db
            if (deletedRemoteWorkOrders.Count > 0)
            {
                localWorkOrdersForRemoteSiteCodes.AddRange(await _workOrderRepository.GetHistoryWorkOrders(deletedRemoteWorkOrders.Select(w => w.Id), token)
                                                    .ConfigureAwait(false));
            }

            using (Logger.LogTimer("[DB_HISTORYWORKORDER_MERGE]"))
            {
                int index = 0;
                int chunkRange = 50;
                foreach (var chunkItem in remoteWorkOrdersMobile.ChunkBy(chunkRange))
                {
                    var mergeResultMsg = await _workOrderRepository.DeltaMerge(chunkItem.ToList(), localWorkOrdersForRemoteSiteCodes, token).ConfigureAwait(false);
                    Logger.Log($"[HISTORYWORKORDER.PULL] {mergeResultMsg} [{(chunkRange * index) + 1} - {(chunkRange * index) + chunkItem.Count()}]");

                    index++;
                }
            }
        }


        // Without a ParentId, modules are not fetched. The event is published with a null or empty
        // ParentId.
        if (string.IsNullOrEmpty(historyEntityItemIdentifier.ParentId))
        {
            // Not fetch modules, means new sites with no jobsite, fire event and complete full sync
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.History, historyEntityItemIdentifier.ParentId));

        }
            // Checking for ParentId since this method gets called twice when site expand against site selection!
        else if (!string.IsNullOrEmpty(historyEntityItemIdentifier.ParentId))
        {
            // Get current work order id which triggered history work orders
            var currentWorkOrderId = new Guid(requestBody.FirstOrDefault());

            // Get history work orders assigned to the technician for this jobsite
            var historyWorkOrdersToFetchModules = await _workOrderRepository
                            .GetHistoryWorkOrdersForJobSite(historyEntityItemIdentifier.ParentId, currentWorkOrderId, null, token);

            if (!historyWorkOrdersToFetchModules.IsNullOrEmpty())
            {
                var historyWorkOrderIdsToFetchModules = historyWorkOrdersToFetchModules.Select(w => w.Id.ToString()).ToList();
                // The triggering order ids are added after the job-site history ids, so their
                // modules are fetched too.
                historyWorkOrderIdsToFetchModules.AddRange(requestBody);

                // currently, syncing all the selected history work orders modules
                // ideally, we should sync the one which was triggered and which has last modified greater than lastsynctime
                // sync only onething for this workorder
                List<Task> tasks = FetchHistoryOfModules(userRequested, historyEntityItemIdentifier, historyWorkOrderIdsToFetchModules, default, token);

                await Task.WhenAll(tasks).ContinueWith(arg =>
                {
                    // we already fired the event in history sync success event param
                    // and we need this only for delta-pull work page refresh so no worries in firing twice in logic!
                    EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.History, historyEntityItemIdentifier.ParentId));
                });
            }
        }
    }

    /// <summary>
    /// Starts all the history module pulls at once, without awaiting them. Each identifier carries
    /// the site ParentId, and the caller must await the returned tasks.
    /// </summary>
    private List<Task> FetchHistoryOfModules(bool userRequested, EntityItemIdentifier historyEntityItemIdentifier,
                                            List<string>? workOrderIds, DateTimeOffset? lastSyncTime, CancellationToken token)
    {
        List<Task> tasks = new List<Task>();

        // fetch labor
        var laborEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryLabor,
            ParentItemType = EntityItemType.Site
        };

        var syncLaborTask = _laborSyncProcessor.PullHistory(userRequested, laborEntityIdentifier, token,
                        workOrderIds, lastSyncTime);
        tasks.Add(syncLaborTask);

        // fetch notes
        var noteEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryNotes,
            ParentItemType = EntityItemType.Site
        };
        var syncNoteTask = _syncManager.GetHistorySyncProcessorByModel<Note>().PullHistory(userRequested, noteEntityIdentifier, token,
                                                    workOrderIds, lastSyncTime);
        tasks.Add(syncNoteTask);

        // fetch docsImages
        var documentEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryDocuments,
            ParentItemType = EntityItemType.Site
        };
        var syncDocumentTask = _syncManager.GetHistorySyncProcessorByModel<Document>().PullHistory(userRequested, documentEntityIdentifier, token,
                                                    workOrderIds, lastSyncTime);
        tasks.Add(syncDocumentTask);

        // fetch material
        var materialEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryMaterial,
            ParentItemType = EntityItemType.Site
        };
        var syncMaterialTask = _syncManager.GetHistorySyncProcessorByModel<Material>().PullHistory(userRequested, materialEntityIdentifier, token,
                                                    workOrderIds, lastSyncTime);
        tasks.Add(syncMaterialTask);

        // fetch purchase order
        var purchaseOrderEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryPurchaseOrders,
            ParentItemType = EntityItemType.Site
        };
        var syncPurchaseOrderTask = _syncManager.GetHistorySyncProcessorByModel<PurchaseOrder>().PullHistory(userRequested, purchaseOrderEntityIdentifier,
                                                    token, workOrderIds, lastSyncTime);
        tasks.Add(syncPurchaseOrderTask);

        // fetch other charges
        var otherChargesEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryOtherCharges,
            ParentItemType = EntityItemType.Site
        };
        var syncOtherChargesTask = _syncManager.GetHistorySyncProcessorByModel<OtherCharge>().PullHistory(userRequested, otherChargesEntityIdentifier,
                                                    token, workOrderIds, lastSyncTime);
        tasks.Add(syncOtherChargesTask);

        // fetch tasks
        var taskEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryTasks,
            ParentItemType = EntityItemType.Site
        };
        var syncTasks = _syncManager.GetHistorySyncProcessorByModel<WorkOrderTask>().PullHistory(userRequested, taskEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncTasks);

        // fetch customitems
        var customEntityIdentifier = new EntityItemIdentifier
        {
            ParentId = historyEntityItemIdentifier.ParentId!,
            ItemType = EntityItemType.HistoryCustomItems,
            ParentItemType = EntityItemType.Site
        };
        var syncCustomTasks = _syncManager.GetHistorySyncProcessorByModel<CustomItem>().PullHistory(userRequested, customEntityIdentifier, token,
                    workOrderIds, lastSyncTime);
        tasks.Add(syncCustomTasks);

        return tasks;
    }

}

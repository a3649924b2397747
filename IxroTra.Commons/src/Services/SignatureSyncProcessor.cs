/*
 * Pushes locally stored signatures to the server's mobile API and reports which ones are still
 * waiting or failed, while a pull does nothing. Push takes a lock and runs StartPushAsync, which
 * collects pending and errored records, holds back those whose work order is in the list of new
 * work orders yet to sync, checks connectivity, and posts each remaining signature in turn.
 * PushSignatureAsync routes each response either to ProcessPushError, which records the failure on
 * the row, or to ProcessPushSuccess, which marks it sent, and each publishes an
 * EntityPostResponseEvent. GetCurrentlyPushingAndErrored builds display entries for a sync list
 * using the same work-order filter.
 */
using System.Collections.Concurrent;
using System.Net;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using EvveRelDTO;
using Brimeto.Firebase;
using Signature = IxroTra.Models.Signature;
using IxroTra.Strings;

namespace IxroTra.Commons.Services;

public class SignatureSyncProcessor : BaseSyncProcessor<Signature>, ISignatureSyncProcessor
{
    private readonly IWorkOrderRepository _workOrderRepository;
    private readonly ISignatureRepository _signatureRepository;
    private readonly ISyncManager _syncManager;
    private readonly IAppSettingService _appSettingService;

    public SignatureSyncProcessor(
        IWorkOrderRepository workOrderRepository,
        ISignatureRepository signatureRepository,
        ILogger logger,
        ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver,
        IConnectionService connectionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSettingService,
        IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService,
        syncInfoService, appSettingService, eventAggregator)
    {
        // After these fields are set, the REST service is resolved again: the mock implementation
        // in demo mode and the real one otherwise, so demo-mode posts go through the mock.
        _workOrderRepository = workOrderRepository;
        _signatureRepository = signatureRepository;
        _syncManager = syncManager;
        _appSettingService = appSettingService;

        //In Signature Sync, the mobileApi is used to Post and Update the signature
        _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode
            ? RestApiType.Mock
            : RestApiType.Real);
    }

    public async Task<PushResult> Push(CancellationToken token = default)
    {
        // When the lock is not obtained, the request returns NotAttempted at once rather than
        // waiting; the message passed along carries a LABOR tag.
        var pushLockObtained = TryGetPushLock();
        if (pushLockObtained)
        {
            return await StartPushAsync(token);
        }

        return FinishPush(PushResultType.NotAttempted, "[LABOR.PUSH] Push already running. Ignoring new push request.");
    }

    private async Task<PushResult> StartPushAsync(CancellationToken token)
    {
        Logger.Log("[Signature.PUSH] PUSH STARTING");

        try
        {
            // If this returns null after a repository exception, the Where below throws and the
            // catch reports the whole push as Failed.
            var signatureRecordsToPush = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

            // Signatures stay queued while their work order is in the new-work-order list and
            // become eligible on a later push once it is no longer there.
            signatureRecordsToPush = signatureRecordsToPush.Where(s => !newWorkOrderIds.Contains(s.WorkOrderId))
                .ToList();

            if (!signatureRecordsToPush.Any())
            {
                return FinishPush(PushResultType.NotAttempted, $"[SIGNATURE.PUSH] No dirty records to push");
            }

            // Connectivity is checked only when there is something to send, so an empty queue
            // returns NotAttempted without a portal check.
            var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
            if (!isOnline)
            {
                return FinishPush(PushResultType.NotAttempted, "[SIGNATURE.PUSH] Offline. Push aborted.");
            }

            // Signatures are posted one at a time. A server error on one is recorded and the loop
            // continues, but an exception thrown while pushing stops the loop, leaving the rest
            // for the next push. Succeeded is returned even when some posts were recorded as
            // errors.
            foreach (var signature in signatureRecordsToPush)
            {
                var entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Signature,
                    ParentId = signature.WorkOrderId.ToString(),
                    ParentItemType = EntityItemType.WorkOrder
                };
                await PushSignatureAsync(signature, entityItemIdentifier, token);
            }

            return FinishPush(PushResultType.Succeeded, "[SIGNATURE.PUSH] Push Complete...!");
        }
        catch (Exception startPushAsyncException)
        {
            Logger.Log($"Exception in {nameof(SignatureSyncProcessor)} - {nameof(StartPushAsync)} - {startPushAsyncException.Message}");
            return FinishPush(PushResultType.Failed, startPushAsyncException.Message);
        }
    }

    private async Task PushSignatureAsync(Signature signatureToPush,
        EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        var signatureDTOToPush = Signature.MapToDto(signatureToPush);
        var response = await _restApiService.Post<EvveRelDTO.Signature, SignatureResponse>(entityItemIdentifier,
                    requestBody: signatureDTOToPush,
                    cancellationToken: token,
                    baseUriType:BaseUriType.MobileApi).ConfigureAwait(false);
        // The HTTP status is turned into a sync key, and the base check on that key decides
        // whether this post counts as an error.
        var syncKey = GetFailedSyncKey(response.HttpStatusCode);
        var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);
        if (hasError)
        {
            await ProcessPushError(signatureToPush, response, entityItemIdentifier, token);
        }
        else
        {
            await ProcessPushSuccess(response, signatureToPush, entityItemIdentifier, token);
        }
    }

    private async Task ProcessPushError(Signature signature, MobileResponse<SignatureResponse> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[Signature.PUSH] Errors from Update Signature");

        //If the response status code is OK but flagged as an error, the error code and message already on the signature are kept
        var errorCode = mobileResponse.HttpStatusCode == HttpStatusCode.OK ? signature.SyncErrorCode : (int)mobileResponse.HttpStatusCode;
        var errorMessage = mobileResponse.HttpStatusCode == HttpStatusCode.OK ? signature.SyncErrorMessage : mobileResponse.ErrorMessage;
        await _signatureRepository.UpdateFailedToSend<Signature>(signature.Id, errorCode, errorMessage, token).ConfigureAwait(false);
        CrashAnalytics.Instance?.LogEvent($"{nameof(SignatureSyncProcessor)}.PushError");
        // The second flag is true here and false in ProcessPushSuccess, which lets listeners of
        // this event tell a failed post from a successful one.
        EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
    }

    private async Task ProcessPushSuccess(MobileResponse<SignatureResponse> mobileResponse,
        Signature signaturePushed, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        try
        {
            // Only a 200 marks the row sent. Any other status that passed the error check leaves
            // the row unchanged and publishes nothing.
            if (mobileResponse.HttpStatusCode == HttpStatusCode.OK)
            {
                using (Logger.LogTimer("[DB_SIGNATURE_UPDATE]"))
                {
                    await _signatureRepository.UpdateAsSent<Signature>(signaturePushed.Id, token);
                }

                EventAggregator.GetEvent<EntityPostResponseEvent>()
                    .Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
            }
        }
        catch (Exception processPushSuccessException)
        {
            // Exceptions from the update or the publish are logged and not rethrown, so the push
            // loop moves on to the next signature.
            Logger.Log($"Exception in {nameof(SignatureSyncProcessor)} - {nameof(ProcessPushSuccess)} - {processPushSuccessException.Message}");
        }
    }

    private async Task<List<Signature>> GetPendingAndErroredRecordsToSync(CancellationToken token)
    {
        try
        {
            var dirtySignatures = await _signatureRepository.GetAllRecordsPendingSend<Signature>(token).ConfigureAwait(false);
            var erroredSignatures = await _signatureRepository.GetAllRecordsWithSendError<Signature>(token).ConfigureAwait(false);

            // Remove the signatures with emailsent error, as they will be added to the pending send records and repushed as a part of offline sync
            erroredSignatures.RemoveAll(signature => signature.SyncErrorCode == (int)ErrorOnOfflineSyncCode.EmailNotSent);
            // Errored records are appended after pending ones. A null return after an exception
            // makes StartPushAsync fail as a whole.
            dirtySignatures.AddRange(erroredSignatures);
            return dirtySignatures;
        }
        catch (Exception getPendingAndErroredRecordsToSyncException)
        {
            Logger.Log($"Exception in {nameof(SignatureSyncProcessor)} - {nameof(GetPendingAndErroredRecordsToSync)} - {getPendingAndErroredRecordsToSyncException.Message}");
            return null;
        }
    }

    /// <summary>
    /// Signatures are only pushed by this processor, so a pull has nothing to do.
    /// </summary>
    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null) { }
    /// <summary>
    /// Unlike GetCurrentlyPushingAndErrored, neither this check nor HasSyncError filters out
    /// signatures of new work orders, and HasSyncError also counts EmailNotSent errors.
    /// </summary>
    public async Task<bool> HasPendingPush(CancellationToken token = default)
    {
        var pendingSignatures = await _signatureRepository.GetAllRecordsPendingSend<Signature>(token);
        return pendingSignatures.Any();
    }

    public async Task<bool> HasSyncError(CancellationToken token = default)
    {
        var errorSignatures = await _signatureRepository.GetAllRecordsWithSendError<Signature>(token);
        return errorSignatures.Any();
    }

    /// <summary>
    /// Unlike the push, this keeps EmailNotSent errors so they can be shown with their own message.
    /// Pending entries come first, then errored ones. An entry whose construction failed appears as
    /// null in the list, while any other exception returns null for the whole list.
    /// </summary>
    public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
    {
        try
        {
            //Exclude all signature records associated with New Work Orders
            var pendingSignature = await _signatureRepository.GetAllRecordsPendingSend<Signature>(token).ConfigureAwait(false);
            var erroredSignature = await _signatureRepository.GetAllRecordsWithSendError<Signature>(token).ConfigureAwait(false);

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            // Process for pending signatures
            var syncingSignatures = pendingSignature
                .Where(s => !newWorkOrderIds.Contains(s.WorkOrderId))
                .Select(s => CreateSyncingEntityFromSignature(s, token))
                .ToList();

            // Process for erroring signatures
            syncingSignatures.AddRange(erroredSignature
                .Where(s => !newWorkOrderIds.Contains(s.WorkOrderId))
                .Select(s => CreateSyncingEntityFromSignature(s, token)));
            return syncingSignatures;
        }
        catch (Exception getCurrentlyPushingAndErroredException)
        {
            Logger.Log($"Exception in {nameof(SignatureSyncProcessor)} - {nameof(GetCurrentlyPushingAndErrored)} - {getCurrentlyPushingAndErroredException.Message}");
            return null;
        }
    }

    private SyncingEntity CreateSyncingEntityFromSignature(Signature signature, CancellationToken token)
    {
        try
        {
            var errorMessageButtonText = string.Empty;
            // Select takes a synchronous delegate, so the work order read is blocked on with
            // GetAwaiter().GetResult() once for every signature.
            var workOrder = _workOrderRepository.Read(signature.WorkOrderId, token).GetAwaiter().GetResult();
            // This overwrites SyncErrorMessage on the signature instance itself, which is also the
            // entity handed to the SyncingEntity, and gives the entry an OK button label; other
            // signatures get an empty label.
            if (signature.SyncErrorCode == (int)ErrorOnOfflineSyncCode.EmailNotSent)
            {
                signature.SyncErrorMessage = IxroTraLocalization.SyncErrorMessageForEmailNotSent;
                errorMessageButtonText = IxroTraLocalization.Ok_AllCaps;
            }
            // A missing work order or site gives blank text instead of an exception, as in "Work
            // Order : " and " - ". With site "North Plant" and code "WO-7", the subtitle reads
            // "North Plant - WO-7".
            return new SyncingEntity(
                entity: signature,
                id: signature.Id,
                parentId: signature.WorkOrderId,
                title: $"Work Order : {workOrder?.WorkOrderCode}",
                uniqueId: string.Empty,
                subTitle: $"{workOrder?.Site?.SiteName} - {workOrder?.WorkOrderCode}",
                isSynced: false,
                syncableEntityType: SyncableEntityType.Signature, 
                errorMessageButtonText: errorMessageButtonText);
        }
        catch (Exception createSyncingEntityFromSignatureException)
        {
            Logger.Log($"Exception in {nameof(SignatureSyncProcessor)} - {nameof(CreateSyncingEntityFromSignature)} - {createSyncingEntityFromSignatureException.Message}");
            return null;
        }
    }
}

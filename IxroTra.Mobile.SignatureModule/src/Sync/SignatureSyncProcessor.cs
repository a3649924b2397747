/*
 * Uploads locally saved signatures to the server and reports which ones are still pending or
 * failed for sync status lists. Push runs only when it obtains the inherited push lock.
 * StartPushAsync then collects pending and errored records and drops any whose work order is
 * itself still waiting for its first sync. After a connectivity check, it posts each signature in
 * turn. Every post outcome marks the record as sent or as failed and publishes an
 * EntityPostResponseEvent carrying the signature's entity identifier. Records that failed with 412
 * PreconditionFailed are never retried, but they still appear in status lists with a replacement
 * message. Pull does nothing, so signatures only ever flow outward here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Sync.Requests;
using IxroTra.Mobile.SignatureModule.Sync.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using EvveRelDTO;
using Unity.Attributes;
using Viewpoint.Mobile.Telemetry;
using Signature = IxroTra.Models.Signature;


namespace IxroTra.Mobile.SignatureModule.Sync
{
    public class
        SignatureSyncProcessor : BaseSyncProcessor<ISignatureRepository, Signature>, ISignatureSyncProcessor
    {
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        /// <summary>
        /// A second call while a push holds the lock returns an Ignored result at once instead of
        /// waiting.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default(CancellationToken))
        {
            if (TryGetPushLock())
            {
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.Ignored, "[LABOR.PUSH] Push already running. Ignoring new push request.");
        }

        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[Signature.PUSH] PUSH STARTING");
            try
            {
                // A null from the helper makes the Where below throw; the catch then reports the
                // whole push as an Exception result.
                List<Signature> signatureRecordsToPush = 
                    await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

                List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

                // Signatures belonging to work orders that have not yet been synced are held back
                // and stay in their current state for a later push.
                signatureRecordsToPush = signatureRecordsToPush.Where(s => !newWorkOrderIds.Contains(s.WorkOrderId)).ToList();

                if (!signatureRecordsToPush.Any())
                {
                    return FinishPush(PushResultType.Ignored, "[SIGNATURE.PUSH] No dirty records to push");
                }

                // Connectivity is checked only after confirming there is something to send, so an
                // empty push never touches the network.
                if (!await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false))
                {
                    return FinishPush(PushResultType.Ignored, "[SIGNATURE.PUSH] Offline. Push aborted.");
                }

                // Signatures are posted one at a time. An exception escaping one post ends the
                // loop, and the remaining records wait for the next push.
                foreach (Signature signature in signatureRecordsToPush)
                {
                    // Addresses the signature as a SignatureHeader under its parent work order.
                    // The same identifier goes to the REST post and to the response events.
                    var entityIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.SignatureHeader,
                        ParentId = signature.WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };

                    await PushSignatureAsync(signature, entityIdentifier, token);
                }

                return FinishPush(PushResultType.Complete, "[SIGNATURE.PUSH] Push Complete...!");
            }
            catch (Exception exception)
            {
                Logger.Log($"Exception in SignatureSyncProcessor - StartPushAsync - {exception.Message}");
                return FinishPush(PushResultType.Exception, exception.Message);

            }
        }

        private async Task PushSignatureAsync(Signature signatureToPush, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            EvveRelDTO.Signature signatureDto = Signature.MapToDto(signatureToPush);
            var signatureResult = await RestApiService.Post<EvveRelDTO.Signature, SignatureResponse>(
                        entityItemIdentifier,
                        signatureDto,
                        token
                       ).ConfigureAwait(false);

            // The HTTP status is turned into a failure key. NotifyIfErrorOccured returning true
            // routes the result to the error path.
            var failedSyncKey = GetFailedSyncKey(signatureResult.HttpStatusCode);

            if (NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier))
            {
                await ProcessPushError(signatureToPush, signatureResult, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(signatureResult, signatureToPush, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// When the response status is 200 OK, the record keeps its stored error code and message.
        /// Otherwise the response's status and ErrorMessage are saved; for example, a 500 response
        /// stores 500 and the server's message.
        /// </summary>
        private async Task ProcessPushError(Signature signature, MobileResponse<SignatureResponse> mobileResponse,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[Signature.PUSH] Errors from Update Signature");
            await Repository.UpdateFailedToSend(signature.Id,
                    (int)(mobileResponse.HttpStatusCode == HttpStatusCode.OK ? (HttpStatusCode)signature.SyncErrorCode : mobileResponse.HttpStatusCode),
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK ? signature.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);

            Telemetry.TrackEvent("WorkOrderModule", "SignatureSyncProcessor", "PushError");
            // This event is raised with true as its second argument; on success the same event is
            // raised with false.
            EventAggregator.GetEvent<EntityPostResponseEvent>()
                           .Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        /// <summary>
        /// Marks the record sent and raises the success event only for HTTP 200. Any other status
        /// reaching this path leaves the record unchanged, and exceptions are logged without
        /// rethrowing.
        /// </summary>
        private async Task ProcessPushSuccess(MobileResponse<SignatureResponse> signatureDTO, Signature signaturePushed,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            try
            {
                if (signatureDTO.HttpStatusCode == HttpStatusCode.OK)
                {
                    // The timer wraps only the database update, so the logged time excludes the
                    // network call.
                    using (Logger.LogTimer("[DB_SIGNATURE_UPDATE]"))
                    {
                        await Repository.UpdateAsSent(signaturePushed.Id, token);
                    }

                    EventAggregator.GetEvent<EntityPostResponseEvent>()
                                   .Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
                }
            }
            catch (Exception exception)
            {
                Logger.Log($"Exception in SignatureSyncProcessor - ProcessPushSuccess - {exception.Message}");
            }
        }

        /// <summary>
        /// Returns pending records first, followed by errored ones. On any exception it logs and
        /// returns null instead of throwing.
        /// </summary>
        private async Task<List<Signature>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            try
            {
                List<Signature> dirtySignatures = await Repository.GetAllRecordsPendingSend<Signature>(token).ConfigureAwait(false);
                List<Signature> erroredSignature = await Repository.GetAllRecordsWithSendError<Signature>(token).ConfigureAwait(false);

                // Records that failed with 412 PreconditionFailed are excluded here only; they
                // still appear in GetCurrentlyPushingAndErrored.
                erroredSignature.RemoveAll(signature => signature.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed); // not retrying in case of EMAIL NOT SENT

                dirtySignatures.AddRange(erroredSignature);

                return dirtySignatures;
            }
            catch (Exception exception)
            {
                Logger.Log($"Exception in SignatureSyncProcessor - GetPendingAndErroredRecordsToSync - {exception.Message}");
                return null;
            }
        }

        public override async Task Pull(bool userRequested,object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
        }

        /// <summary>
        /// Counts every pending record, including those whose work order Push would currently hold
        /// back.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default(CancellationToken))
        {
            List<Signature> pendingSignature = await Repository.GetAllRecordsPendingSend<Signature>(token);
            return pendingSignature.Any();
        }

        public async Task<bool> HasSyncError(CancellationToken token = default(CancellationToken))
        {
            List<Signature> erroredSignatures = await Repository.GetAllRecordsWithSendError<Signature>(token);
            return erroredSignatures.Any();
        }
        /// <summary>
        /// Lists pending then errored signatures as SyncingEntity items, skipping those whose work
        /// order is still unsynced. Unlike the push path, 412 records are kept. A failure while
        /// mapping one record adds a null entry, and a failure elsewhere returns null.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default(CancellationToken))
        {
            try
            {
                List<Signature> pendingSignature = await Repository.GetAllRecordsPendingSend<Signature>(token).ConfigureAwait(false);
                List<Signature> erroredSignature = await Repository.GetAllRecordsWithSendError<Signature>(token).ConfigureAwait(false);
                List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

                // Select calls CreateSyncingEntityFromSignature per record, so each record does
                // one blocking work order read during ToList.
                List<SyncingEntity> returnObj = pendingSignature.Where(s => !newWorkOrderIds.Contains(s.WorkOrderId)).Select(s => CreateSyncingEntityFromSignature(s, token)).ToList(); // mapping pending signature records

                returnObj.AddRange(erroredSignature.Where(s => !newWorkOrderIds.Contains(s.WorkOrderId)).
                    Select(s => CreateSyncingEntityFromSignature(s, token)));  // mapping errored signature records

                return returnObj;
            }
            catch (Exception exception)
            {
                Logger.Log($"Exception in SignatureSyncProcessor - GetCurrentlyPushingAndErrored - {exception.Message}");
                return null;
            }
        }

        /// <summary>
        /// Builds one status-list entry. The work order is read synchronously by blocking on the
        /// async repository call, so this runs on the caller's thread until the read finishes.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromSignature(Signature signature, CancellationToken token)
        {
            try
            {
                string btnYesOrOkText = string.Empty;
                // checking for special case of error code returned as NOT SENT 412, will need to change error message on the record
                WorkOrder workorder = WorkOrderRepository.Read(signature.WorkOrderId, token).GetAwaiter().GetResult();
                // For 412 records the button text becomes the localized OK and SyncErrorMessage is
                // replaced. The replacement changes only this in-memory object; nothing saves it
                // here.
                if (signature.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                {
                    btnYesOrOkText = IxroTraLocalization.Ok_AllCaps;
                    signature.SyncErrorMessage = IxroTraLocalization.SyncErrorMessageForEmailNotSent;
                }

                // A work order with code WO1 at site North gives the title "Work Order : WO1" and
                // the subtitle "North - WO1". A missing work order leaves "Work Order : " and " -
                // ".
                return new SyncingEntity(signature, signature.Id, signature.WorkOrderId,
                      $"Work Order : {workorder?.WorkOrderCode}", string.Empty, $"{workorder?.Site?.SiteName} - {workorder?.WorkOrderCode}", false, SyncableEntityType.Signature, null, btnYesOrOkText);

            }
            catch (Exception exception)
            {
                Logger.Log($"Exception in SignatureSyncProcessor - CreateSyncingEntityFromSignature - {exception.Message}");
                return null;
            }
        }
    }
}

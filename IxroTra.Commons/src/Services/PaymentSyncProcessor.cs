/*
 * Syncs payments between the app's local store and the server through the base sync processor.
 * Pull narrows the requested work order ids and then runs a batch fetch. That fetch adds payments
 * the local store lacks, applies deletions for ones it has, and can trigger a background re-pull
 * of the parent work order. PushPaymentDetailAsync holds the base push lock, checks connectivity
 * and posts one payment detail; the outcome is routed to a success or error handler that publishes
 * the server's result. GetPaymentStatus fetches one payment's status, or a fixed demo value in
 * demo mode, and publishes it on the event aggregator.
 */
using CommunityToolkit.Mvvm.Messaging;
using Newtonsoft.Json;
using Prism.Events;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using System.Net;
using Brimeto.Firebase;
using Payment = IxroTra.Models.Payment;
using PaymentDTO = EvveRelDTO.Payment;
using PaymentDetailDTO = EvveRelDTO.PaymentDetail;
using SyncInfo = IxroTra.Models.SyncInfo;


namespace IxroTra.Commons.Services
{
    public class PaymentSyncProcessor : BaseSyncProcessor<Payment>, IPaymentSyncProcessor
    {
        private readonly IWorkOrderRepository WorkOrderRepository;
        private readonly ISyncInfoRepository SyncInfoRepository;
        private readonly IPaymentRepository PaymentRepository;
        private readonly ISyncManager SyncManager;

        public PaymentSyncProcessor(
            IPaymentRepository paymentRepository,
            IWorkOrderRepository workOrderRepository,
            ISyncInfoRepository syncInfoRepository,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)

            : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            PaymentRepository = paymentRepository;
            WorkOrderRepository = workOrderRepository;
            SyncInfoRepository = syncInfoRepository;
            SyncManager = syncManager;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is expected to be an EntityItemIdentifier whose ParentId, when set,
            // is the parent work order Guid. The request body is expected to be a list of work
            // order ids in Guid string form.
            var paymentsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // Ids the repository reports as new and not yet synced are removed from the
                // request. For example, a request of [A, B] where A is such a work order continues
                // with [B] only.
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            var isWorkOrdersExistForPaymentSync = workOrderIds.Any();

            // With nothing left to fetch, success is still published. The payload carries the
            // parent work order id, or Guid.Empty when ParentId is empty, so subscribers receive
            // the same completion event as after a real fetch.
            if (isWorkOrdersExistForPaymentSync is false)
            {
                var workOrderId = string.IsNullOrEmpty(paymentsEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(paymentsEntityIdentifier.ParentId);
                EventAggregator.GetEvent<PaymentSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Payment, workOrderId));
                return;
            }

            await FetchBatchPayments(paymentsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        private async Task FetchBatchPayments(EntityItemIdentifier paymentsEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var synckey = paymentsEntityIdentifier.GetSyncKey();
            // Snapshot of the sync info taken before the fetch. If inserting new payments fails
            // below, this snapshot is what the sync info is restored to.
            var existingPaymentsSyncInfo = await SyncInfoRepository.Read(synckey, token);

            // Batch fetch of the "payments" entity for all requested work orders, using the
            // configured payments sync delay. The endpoint and the two retry counters are passed
            // through unchanged.
            var paymentsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<PaymentDTO>>(paymentsEntityIdentifier, "payments", AppSettingService.SyncDelay.PaymentsSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

            var remotePaymentsBatchResult = paymentsBatchResponse.Result;

            // The error check is evaluated here, but the early return waits until after the work
            // order re-pull below, so that re-pull can still start on a failed fetch.
            bool batchPayments_hasError = NotifyIfErrorOccured(paymentsBatchResponse.Key, paymentsEntityIdentifier, userRequested);

            // Starts a background pull of the parent work order when any returned payment reports
            // ItemNotFound, or reports PreconditionFailed for that same work order. The
            // ItemNotFound test is not limited to the parent work order, so one such item for any
            // work order in the batch is enough.
            if (remotePaymentsBatchResult is not null && paymentsEntityIdentifier.ParentId is not null && remotePaymentsBatchResult.Any(l => l.SyncErrorCode == (int)SyncResponse.ItemNotFound || (l.SyncErrorCode == (int)SyncResponse.PreconditionFailed && l.WorkOrderCode.ToString() == paymentsEntityIdentifier.ParentId)))
            {
                var workOrderEntity = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = paymentsEntityIdentifier.ParentId
                };
                SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true);
            }

            if (batchPayments_hasError) return;

            if (remotePaymentsBatchResult.IsNullOrEmpty())
            {
                Logger.Log($"[WORKORDER.PAYMENTSPULL] No records to merge from payments batch fetch");
            }
            else
            {
                // Payments missing a company code, work order code or transaction id are dropped.
                // These three fields together are the key used below to match remote payments with
                // local ones.
                var remotePayments = remotePaymentsBatchResult
                    .Where(p => !string.IsNullOrEmpty(p.CompanyCode)
                             && !string.IsNullOrEmpty(p.WorkOrderCode)
                             && !string.IsNullOrEmpty(p.TransactionId))
                    .Select(p => Payment.MapFromDto(p))
                    .ToList();

                // Local payments are loaded for every requested work order, not just the parent,
                // so matching covers the whole batch.
                var localPayments = await PaymentRepository.GetWorkOrderPayments(requestBody.ConvertAll(Guid.Parse), token);

                // Remote payments whose company code, work order code and transaction id match no
                // local payment; these are the ones to insert.
                var paymentsNewToLocal = remotePayments
                    .Where(n => !localPayments.Any(l => l.CompanyCode == n.CompanyCode
                                                     && l.WorkOrderCode == n.WorkOrderCode
                                                     && l.TransactionId == n.TransactionId))
                    .ToList();

                // The complement of the list above: remote payments that already have a local
                // match under the same three-field key.
                var paymentsExistsInLocal = remotePayments
                    .Where(n => localPayments.Any(l => l.CompanyCode == n.CompanyCode
                                                     && l.WorkOrderCode == n.WorkOrderCode
                                                     && l.TransactionId == n.TransactionId))
                    .ToList();

                Logger.Log($"[WORKORDER.PAYMENTSPULL] Count Info: {paymentsNewToLocal.Count} new payments, {paymentsExistsInLocal.Count} existing payments ");

                if (paymentsNewToLocal.Count > 0)
                {
                    using (Logger.LogTimer("[DB_BATCHPAYMENTS_CREATEALL_MERGE]"))
                    {
                        bool result = await PaymentRepository.CreateAllPayments(paymentsNewToLocal, token).ConfigureAwait(false);

                        // When the insert fails, the sync info is reverted, but only if one now
                        // exists. With no snapshot from before the fetch, the current record is
                        // deleted; otherwise the snapshot is written back.
                        if (!result)
                        {
                            var syncInfo = await SyncInfoRepository.Read(synckey, token);
                            if (syncInfo is not null)
                            {
                                if (existingPaymentsSyncInfo is null)
                                {
                                    await SyncInfoRepository.Delete(syncInfo, token);
                                }
                                else
                                {
                                    await SyncInfoRepository.Upsert(existingPaymentsSyncInfo, token);
                                }
                                Logger.Log("[WORKORDER.PAYMENTSPULL] Error in inserting payments. Reverted the sync info for " + synckey);
                            }
                        }
                        else
                        {
                            Logger.Log($"[WORKORDER.PAYMENTSEPULL] Created {paymentsNewToLocal.Count} payments");
                        }
                    }
                }

                // DeltaMerge runs only when at least one already-known payment arrives flagged
                // IsDeleted. It then receives the full remote and local lists. For example, 3
                // existing payments with 1 deleted triggers the merge, while 3 existing payments
                // with none deleted skip it.
                if (paymentsExistsInLocal.Count > 0)
                {
                    var paymentsToBeDeleted = paymentsExistsInLocal
                            .Where(n => n.IsDeleted)
                            .ToList();

                    if (paymentsToBeDeleted.Any())
                    {
                        using (Logger.LogTimer("[DB_BATCHPAYMENTS_MERGE]"))
                        {
                            var mergeResultMsg = await PaymentRepository.DeltaMerge(remotePayments, localPayments, token).ConfigureAwait(false);
                            Logger.Log($"[WORKORDER.PAYMENTSPULL] {mergeResultMsg}");
                        }
                    }
                }
            }

            // Reached both when records were merged and when the fetch returned nothing, so
            // listeners get one success event per completed fetch. The parent id falls back to
            // Guid.Empty as in Pull.
            var workOrdersId = string.IsNullOrEmpty(paymentsEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(paymentsEntityIdentifier.ParentId);
            EventAggregator.GetEvent<PaymentSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Payment, workOrdersId));
        }

        /// <summary>
        /// pushes the payment details to the server
        /// </summary>
        /// <param name="paymentDetailToPush"></param>
        /// <param name="entityItemIdentifier"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<PushResult> PushPaymentDetailAsync(PaymentDetail paymentDetailToPush, EntityItemIdentifier entityItemIdentifier, CancellationToken token = default)
        {
            // Only one push runs at a time; a caller that cannot get the lock receives
            // NotAttempted straight away.
            var pushLockObtained = TryGetPushLock();
            if (pushLockObtained)
            {
                Logger.Log("[PAYMENT.PUSH] PUSH STARTING");
                try
                {
                    // Check that we have a connection to team and webservice
                    bool isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
                    // Demo mode lets the push go ahead even when the portal connection check
                    // fails.
                    if (!isOnline && !AppSettingService.AppInDemoMode)
                        return FinishPush(PushResultType.NotAttempted, "[PAYMENT.PUSH] Offline. Push aborted.");

                    await PushPaymentAsync(paymentDetailToPush, entityItemIdentifier, default);
                    // Succeeded is returned whenever PushPaymentAsync does not throw, including
                    // when the server answered with an error that ProcessPushError handled.
                    return FinishPush(PushResultType.Succeeded, "[PAYMENT.PUSH] Push Complete...!");
                }
                catch (Exception startPushAsyncException)
                {
                    Logger.Log($"Exception in {nameof(PaymentSyncProcessor)} - {nameof(PushPaymentDetailAsync)} - {startPushAsyncException.Message}");
                    return FinishPush(PushResultType.Failed, startPushAsyncException.Message);
                }
            }

            return FinishPush(PushResultType.NotAttempted, "[PAYMENT.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Maps the detail to its DTO, posts it, and then hands the response to the success or
        /// error handler. It returns no result of its own; callers learn the outcome from
        /// PaymentPostResponseEvent.
        /// </summary>
        public async Task PushPaymentAsync(PaymentDetail paymentDetailToPush, EntityItemIdentifier entityItemIdentifier, CancellationToken token = default)
        {
            var paymentDetailDTOToPush = PaymentDetail.MapToDto(paymentDetailToPush);

            var response = await _restApiService.Post<PaymentDetailDTO, Payment>(entityItemIdentifier, paymentDetailDTOToPush, token).ConfigureAwait(false);

            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            // The response counts as an error when its HTTP status maps to a failure sync key, or
            // when the returned payment carries a non-empty SyncErrorMessage.
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier) || !string.IsNullOrEmpty(response.Result.SyncErrorMessage);

            if (hasError)
            {
                await ProcessPushError(response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response, entityItemIdentifier, token);
            }
        }

        private async Task ProcessPushSuccess(EvveRelDTO.MobileResponse<Payment> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            try
            {

                Logger.Log("[PAYMENT.PUSH] Payment has been done successfully.");
                // Subscribers to PaymentPostResponseEvent receive the payment the server returned.
                // The same event is raised on most errors, so subscribers must inspect its
                // contents.
                EventAggregator.GetEvent<PaymentPostResponseEvent>().Publish(mobileResponse.Result);
            }
            catch (Exception processPushSuccessException)
            {
                Logger.Log($"Exception in {nameof(PaymentSyncProcessor)} - {nameof(ProcessPushSuccess)} - {processPushSuccessException.Message}");
            }
        }

        private async Task ProcessPushError(EvveRelDTO.MobileResponse<Payment> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            // For a Forbidden response, nothing is logged or published; every other error
            // publishes the server's result. The crash analytics event is recorded in both cases.
            if (mobileResponse.HttpStatusCode != HttpStatusCode.Forbidden)
            {
                if (mobileResponse is not null && mobileResponse.Result != null)
                    Logger.Log($"[PAYMENT.PUSH] Failed to Make Payment. {mobileResponse.Result.Description}");

                EventAggregator.GetEvent<PaymentPostResponseEvent>().Publish(mobileResponse.Result);
            }
            CrashAnalytics.Instance?.LogEvent("PaymentSyncProcessor.PushError");
        }

        public async Task GetPaymentStatus(EntityItemIdentifier paymentEntityIdentifier, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0)
        {
            try
            {
                // The "paymentStatus" request is always sent, even in demo mode. In demo mode,
                // only its result is replaced below.
                var paymentStatusResponse = await TryFetchRemoteEntities<PaymentDTO>(paymentEntityIdentifier, "paymentStatus", AppSettingService.SyncDelay.PaymentsSyncDelaySeconds, token, true, false, lastSyncTime, endpoint, retryCount).ConfigureAwait(false);

                var remotePaymentStatusResult = AppSettingService.AppInDemoMode ? PrepareDemoPaymentStatus(paymentEntityIdentifier, token) : paymentStatusResponse.Result;

                // The error check uses the real response's key even when the demo result is used,
                // so a failed request still stops the event in demo mode.
                bool hasSyncError = NotifyIfErrorOccured(paymentStatusResponse.Key, paymentEntityIdentifier, userRequested);

                if (!hasSyncError)
                {
                    // A missing result is logged and no event is raised, so listeners hear nothing
                    // for this request.
                    if (remotePaymentStatusResult is null)
                    {
                        Logger.Log($"[PAYMENT.GETPAYMENTSTATUS] Payment status not fetched for workorder code {paymentEntityIdentifier.ParentId}");
                        return;
                    }

                    // The DTO is mapped to the local Payment model before being published to
                    // PaymentStatusCheckSuccessfulEvent subscribers.
                    var localPaymentStatus = Payment.MapFromDto(remotePaymentStatusResult);
                    
                    EventAggregator.GetEvent<PaymentStatusCheckSuccessfulEvent>().Publish(localPaymentStatus);
                }
            }
            catch (Exception getPaymentStatusException)
            {
                Logger.Log($"[Exception] In FetchPaymentStatus method in PaymentSyncProcessor class - {getPaymentStatusException.Message}");
            }
        }

        public PaymentDTO PrepareDemoPaymentStatus(EntityItemIdentifier entityItemIdentifier, CancellationToken token = default)
        {
            try
            {
                // Fixed completed-payment DTO used in demo mode. Only WorkOrderCode varies, copied
                // from the identifier's ParentId; the other fields are constant values.
                return new PaymentDTO
                {
                    CompanyCode = "CCD",
                    WorkOrderCode = entityItemIdentifier.ParentId,
                    PaymentLink = "https://stripe.com/123098e3w78r08rer",
                    TransactionId = "plink_1223",
                    PaymentStatus = "PAYMENT_COMPLETED",
                    WoStatusUpdated = "Y"
                };
            }
            catch (Exception prepareDemoPaymentStatusException)
            {
                Logger.Log($"[Exception] In PrepareDemoPaymentStatus method in PaymentSyncProcessor class - {prepareDemoPaymentStatusException.Message}");
                return null;
            }
        }
    }
}

/*
 * Fetches a work order's billing header and announces it through
 * SignatureBillingSyncSuccessfulEvent after converting it from the DTO to the app model. Pull
 * casts its identifier and hands off to FetchSignature, which calls the inherited
 * TryFetchRemoteEntities for the "billing" resource using the configured signature-billing sync
 * delay. In demo mode the remote call still runs and its error key still gates publishing, but the
 * published header is built from local unbilled records by PrepareDemoBillingHeader. Exceptions
 * are logged and swallowed, so Pull completes normally even when nothing is published.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.SignatureModule.Sync.Interfaces;
using IxroTra.Models;
using EvveRelDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using BillingHeader = IxroTra.Models.BillingHeader;

namespace IxroTra.Mobile.SignatureModule.Sync
{
    public class SignatureBillingSyncProcessor : BaseSyncProcessor<ISignatureBillingRepository, BillingHeader>,
        ISignatureBillingSyncProcessor
    {
        /// <summary>
        /// The four injected repositories are read only by the demo-mode path.
        /// </summary>
        [Dependency]
        public ILaborRepository LaborRepository { get; set; }
        [Dependency]
        public IMaterialRepository MaterialRepository { get; set; }
        [Dependency]
        public IOtherChargesRepository OtherChargesRepository { get; set; }
        [Dependency]
        public ITaskRepository TaskRepository { get; set; }
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null,
            DateTimeOffset? lastModified = null)
        {
            // The cast yields null when the identifier is not an EntityItemIdentifier; the demo
            // path then fails on ParentId and the exception is caught and logged in
            // FetchSignature.
            EntityItemIdentifier signatureBillingEntityIdentifier = identifier as EntityItemIdentifier;
            await FetchSignature(signatureBillingEntityIdentifier, userRequested, lastModified, token);
        }

        private async Task FetchSignature(EntityItemIdentifier signatureBillingEntityIdentifier,bool userRequested,DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken),
            string endpoint = null, int retryCount = 0)
        {
            try
            {
                // The response carries both the fetched DTO in Result and an error key in Key;
                // both are used below.
                SyncIdentifier<EvveRelDTO.BillingHeader> signatureBillingResponse =
                    await TryFetchRemoteEntities<EvveRelDTO.BillingHeader>(signatureBillingEntityIdentifier, "billing", AppSettingService.SyncDelay.SignatureBillingSyncDelaySeconds, token, userRequested,false,
                        lastSyncTime, endpoint, retryCount).ConfigureAwait(false);
                // In demo mode ParentId must parse as the work order Guid; a malformed value
                // throws FormatException, which the catch below logs.
                EvveRelDTO.BillingHeader billingHeader =
                    AppSettingService.AppInDemoMode ? await PrepareDemoBillingHeader(Guid.Parse(signatureBillingEntityIdentifier.ParentId),token) : signatureBillingResponse.Result;

                // The header is published only when NotifyIfErrorOccured returns false; any other
                // outcome ends the method without an event.
                if (!NotifyIfErrorOccured(signatureBillingResponse.Key, signatureBillingEntityIdentifier,userRequested, ""))
                {

                    // Covers both an empty server result and a demo header that came back null
                    // after a logged exception.
                    if (billingHeader==null)
                    {
                        Logger.Log("[WORKORDER.SIGNATUREBILLING] signature billing is not fetched");
                        return;
                    }
                    var mappedSignatureBillingHeader= BillingHeader.MapFromDto(billingHeader);
                    EventAggregator.GetEvent<SignatureBillingSyncSuccessfulEvent>().Publish(mappedSignatureBillingHeader);
                }
            }
            catch (Exception exception)
            {
                Logger.Log($"[Exception] In FetchSignature method in SignatureBillingSyncProcessor class - {exception.Message}");

            }

        }
        /// <summary>
        /// Builds a demo billing header from everything still unbilled on the work order. On any
        /// exception it logs and returns null, which FetchSignature then treats as "not fetched".
        /// </summary>
        public async Task<EvveRelDTO.BillingHeader> PrepareDemoBillingHeader(Guid workOrderId,CancellationToken token=default(CancellationToken))
        {
            try
            {
                // Five reads run one after another. Company equipment comes from the labor
                // repository, not a separate one.
                IEnumerable<OfflineModelBase> unbilledLabors = await LaborRepository.GetUnBilledLabors(workOrderId,token);
                IEnumerable<OfflineModelBase> unbilledMaterials = await MaterialRepository.GetUnBilledMaterials(workOrderId, token);
                IEnumerable<OfflineModelBase> unbilledOtherCharges = await OtherChargesRepository.GetUnBilledOtherCharges(workOrderId, token);
                IEnumerable<OfflineModelBase> unbilledTasks = await TaskRepository.GetUnBilledTasks(workOrderId, token);
                IEnumerable<OfflineModelBase> unbilledCompanyEquipments = await LaborRepository.GetUnBilledCompanyEquipments(workOrderId, token);
                // The sequences are joined in this fixed order: labors, materials, other charges,
                // tasks, then equipment. Concat defers reading them until the demo builder
                // enumerates the result, and a null sequence throws ArgumentNullException, which
                // the catch turns into a null return.
                IEnumerable<OfflineModelBase> newBillable = unbilledLabors.Concat(unbilledMaterials).Concat(unbilledOtherCharges).Concat(unbilledTasks).Concat(unbilledCompanyEquipments);
                return IxroTra.Mobile.DemoData.DemoBillingHeader.GetBillingHeaderForDemoLaborFromLaborTable(workOrderId, newBillable);
            }
            catch (Exception ex)
            {
                Logger.Log($"[Exception] In PrepareDemoBillingHeader method in SignatureBillingSyncProcessor class - {ex.Message}");
                return null;
            }
        }
    }
}

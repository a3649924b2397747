/*
 * Pulls the billing header for a work order's signature and publishes it as a local model, without
 * writing it to a repository. Pull hands the identifier to FetchSignature, which always requests
 * "billing" from the server through the base fetch helper. In demo mode it then replaces the
 * remote result with one built by PrepareDemoBillingHeader from the work order's unbilled labor,
 * material, other-charge, task and company-equipment records. The fetch's error key decides
 * whether anything is published, so in demo mode a failed remote call still suppresses the demo
 * header.
 */
using System.Collections.Concurrent;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.DemoData;
using IxroTra.Models;
using EvveRelDTO;
using Brimeto.Firebase;
using BillingHeader = EvveRelDTO.BillingHeader;
using Signature = IxroTra.Models.Signature;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Commons.Services;

public class SignatureBillingSyncProcessor : BaseSyncProcessor<IxroTra.Models.BillingHeader>, ISignatureBillingSyncProcessor
{
    /// <summary>
    /// The constructor fills these publicly settable properties, and PrepareDemoBillingHeader is
    /// the only shown method that reads them.
    /// </summary>
    public ILaborRepository _laborRepository { get; set; }
    public IMaterialRepository _materialRepository { get; set; }
    public IOtherChargesRepository _otherChargesRepository { get; set; }
    public ITaskRepository _taskRepository { get; set; }

    public SignatureBillingSyncProcessor(
        ILaborRepository laborRepository,
        IMaterialRepository materialRepository,
        ITaskRepository taskRepository,
        IOtherChargesRepository otherChargesRepository,
        ILogger logger,
        ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver,
        IConnectionService connectionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSettingService,
        IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService,
        syncInfoService, appSettingService, eventAggregator)
    {
        _laborRepository = laborRepository;
        _materialRepository = materialRepository;
        _otherChargesRepository = otherChargesRepository;
        _taskRepository = taskRepository;
    }

    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        // The as cast yields null for any other type, and that null reaches the fetch inside
        // FetchSignature's try block, so any exception it causes there is logged rather than
        // thrown to the caller.
        var signatureBillingEntityIdentifier = identifier as EntityItemIdentifier;
        await FetchSignature(signatureBillingEntityIdentifier, userRequested, lastModified, token);
    }

    private async Task FetchSignature(EntityItemIdentifier signatureBillingEntityIdentifier, bool userRequested, DateTimeOffset? lastSyncTime = null,
        CancellationToken token = default, string endpoint = null, int retryCount = 0)
    {
        try
        {
            var signatureBillingResponse = await TryFetchRemoteEntities<EvveRelDTO.BillingHeader>(signatureBillingEntityIdentifier,
                        "billing", AppSettingService.SyncDelay.SignatureBillingSyncDelaySeconds,
                        token, userRequested, lastModified: lastSyncTime, endpoint: endpoint, retryCount: retryCount
                    ).ConfigureAwait(false);

            // In demo mode ParentId must parse as a GUID; otherwise Guid.Parse throws, and the
            // catch below logs it with nothing published.
            var remoteSignatureBillingResult = AppSettingService.AppInDemoMode
                ? await PrepareDemoBillingHeader(Guid.Parse(signatureBillingEntityIdentifier.ParentId), token)
                : signatureBillingResponse.Result;
            
            // The check uses the remote response's key even in demo mode, so a sync error also
            // blocks the demo header from being published.
            var hasSyncError = NotifyIfErrorOccured(signatureBillingResponse.Key, signatureBillingEntityIdentifier, userRequested);
            if (!hasSyncError)
            {
                // This branch is also reached when PrepareDemoBillingHeader caught an exception
                // and returned null.
                if (remoteSignatureBillingResult == null)
                {
                    Logger.Log("[WORKORDER.SIGNATUREBILLING] signature billing is not fetched");
                    return;
                }

                var localSignatureBilling = IxroTra.Models.BillingHeader.MapFromDto(remoteSignatureBillingResult);

                //Publish signature billing fetch successful event
                EventAggregator.GetEvent<SignatureBillingSyncSuccessfulEvent>()
                    .Publish(localSignatureBilling);
            }
        }
        catch (Exception fetchSignatureException)
        {
            Logger.Log("[Exception] In FetchSignature method in SignatureBillingSyncProcessor class - " + fetchSignatureException.Message);
        }
    }

    /// <summary>
    /// The five unbilled collections are awaited one after another and passed as a single object
    /// sequence in the order labors, materials, other charges, tasks, company equipment.
    /// Cast&lt;object&gt; on the first list gives Concat a common element type, and the lazy
    /// concatenation is enumerated by the demo header builder. Company equipment comes from the
    /// labor repository. Any exception from a repository or the builder returns null.
    /// </summary>
    public async Task<EvveRelDTO.BillingHeader> PrepareDemoBillingHeader(Guid workOrderId,
        CancellationToken token = default)
    {
        try
        {
            var unbilledLabors = await _laborRepository.GetUnBilledLabors(workOrderId, token);
            var unbilledMaterials = await _materialRepository.GetUnBilledMaterials(workOrderId, token);
            var unbilledOtherCharges = await _otherChargesRepository.GetUnBilledOtherCharges(workOrderId, token);
            var unbilledTasks = await _taskRepository.GetUnBilledTasks(workOrderId, token);
            var unbilledCompanyEquips = await _laborRepository.GetUnBilledCompanyEquipments(workOrderId, token);
            return DemoBillingHeader.GetBillingHeaderForDemoLaborFromLaborTable(workOrderId,
                unbilledLabors.Cast<object>().Concat(unbilledMaterials).Concat(unbilledOtherCharges)
                    .Concat(unbilledTasks).Concat(unbilledCompanyEquips));
        }
        catch (Exception prepareDemoBillingHeaderException)
        {
            Logger.Log("[Exception] In PrepareDemoBillingHeader method in SignatureBillingSyncProcessor class - " + prepareDemoBillingHeaderException.Message);
            return null;
        }
    }
}

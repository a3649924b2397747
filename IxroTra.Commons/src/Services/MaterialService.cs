/*
 * Gives callers access to locally stored materials: reading one by id, listing those of a work
 * order, saving edits and deleting. Every method links the caller's token with the service's own
 * Token, so either one can cancel the repository call. A cancellation is logged and turned into a
 * null, an empty list or a no-op, while other exceptions reach the caller. Saving and deleting
 * first read the stored copy, and what they do depends on whether that copy exists and, for
 * deletes, whether it has been synced.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class MaterialService : BaseService, IMaterialService
    {
        public IMaterialRepository MaterialRepository { get; }
        public IWorkOrderRepository WorkOrderRepository { get; }

        public MaterialService(IMaterialRepository materialRepository, IWorkOrderRepository workOrderRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
        {
            MaterialRepository = materialRepository;
            WorkOrderRepository = workOrderRepository;
        }

        public async Task<Material?> GetMaterialAsync(Guid materialId, CancellationToken cancellationToken = default)
        {
            // The linked source is disposed when the method returns, so its token is only valid
            // for the awaited call inside.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await MaterialRepository.Read(materialId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log($"Error in fetching material {materialId} - {ex.Message}");
                // A cancelled read gives the same null as a missing material, so callers cannot
                // tell the two apart.
                return null;
            }
        }

        public async Task<List<Material>> GetMaterialsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await MaterialRepository.GetWorkOrderMaterials(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log($"Error in fetching materials for WorkOrder {workOrderId} - {ex.Message}");
                // A cancelled read returns a fresh empty list, never null.
                return new List<Material>();
            }
        }
        public async Task UpsertMaterial(Material material, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // A null material is skipped without an exception, so the call simply completes.
                if (material is not null)
                {
                    // The stored copy decides the branch: if it exists it is updated in place,
                    // otherwise the incoming object is inserted as given.
                    var existingMaterial = await MaterialRepository.Read(material.Id, token);
                    if (existingMaterial is not null)
                    {
                        // Only quantity, phase, cost type and billing fields are copied from the
                        // incoming material; every other stored field keeps its saved value.
                        existingMaterial.Quantity = material.Quantity;

                        // Updating properties with new selection
                        existingMaterial.PhaseCode = material.PhaseCode;
                        existingMaterial.PhaseDescription = material.PhaseDescription;
                        existingMaterial.CostTypeCode = material.CostTypeCode;
                        existingMaterial.CostTypeDescription = material.CostTypeDescription;
                        existingMaterial.BillCustomer = material.BillCustomer;

                        // Updating price and cost for Non stock materials
                        if (existingMaterial.NonStock)
                        {
                            // Cost and price are copied only when the stored record is non-stock;
                            // for a stock item the incoming UnitCost and UnitPrice are ignored.
                            existingMaterial.UnitCost = material.UnitCost;
                            existingMaterial.UnitPrice = material.UnitPrice;
                        }
                        // The record is marked for sending and stamped before Upsert, so the saved
                        // row already carries the pending state and the UTC time.
                        existingMaterial.MarkForSending();
                        existingMaterial.LastModified = DateTime.UtcNow;
                        await MaterialRepository.Upsert(existingMaterial, linkedCts.Token).ConfigureAwait(false);
                    }
                    else
                    {
                        material.MarkForSending();
                        material.LastModified = DateTime.UtcNow;
                        await MaterialRepository.Upsert(material, linkedCts.Token).ConfigureAwait(false);
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                // Only cancellation is caught here; a repository failure of any other kind
                // propagates to the caller.
                _logger.Log("Error in creating material " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes material record from local db
        /// </summary>
        public async Task DeleteMaterial(Material material, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // A null material yields a null stored copy, and the else branch checks for null
                // again, so nothing is deleted or written.
                var existingMaterial = material is null ? null : await MaterialRepository.Read(material.Id, token);
                //Delete the record as soon as user deletes if is not synced
                if(existingMaterial is not null && !existingMaterial.IsSynced)
                {
                    // A record that exists locally but was never synced is removed outright, with
                    // no deletion flags kept.
                    await MaterialRepository.Delete(material, token);
                }
                else
                {
                    if (material is not null)
                    {
                        // Synced records, and records not found locally, are kept with
                        // MarkForDeletion, IsDeleted and a new timestamp; the passed object, not
                        // the stored copy, is what Update writes.
                        material.MarkForDeletion();
                        material.IsDeleted = true;
                        material.LastModified = DateTime.UtcNow;
                        await MaterialRepository.Update(material, linkedCts.Token).ConfigureAwait(false);
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in deleting material " + ex.Message);
            }
        }
    }
}

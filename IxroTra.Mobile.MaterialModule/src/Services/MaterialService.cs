/*
 * Reads, saves and deletes work order materials through the material repository, marking changed
 * records for sending or deletion. Each method links the caller's token with the service-level
 * Token, so cancelling either one stops the work. Each catches only OperationCanceledException,
 * which it logs and turns into a null, an empty list or a plain return; any other exception
 * reaches the caller. The repository properties are filled by Unity property injection and must be
 * set before any call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.MaterialModule.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.MaterialModule.Services
{
    public class MaterialService : BaseService, IMaterialService
    {
        [Dependency]
        public IMaterialRepository MaterialRepository { get; set; }
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        [Dependency]
        public IFileChoiceService FileChoiceService { get; set; }

        /// <summary>
        /// Returns whatever the repository read yields for this id, or null when the read is
        /// cancelled.
        /// </summary>
        public async Task<Material> GetMaterialAsync(Guid materialId, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await MaterialRepository.Read(materialId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in fetching material {materialId} - {ex.Message}");
                    return null;
                }
            }
        }

        /// <summary>
        /// On cancellation the caller gets an empty list rather than null, so the result can be
        /// enumerated without a null check.
        /// </summary>
        public async Task<List<Material>> GetMaterialsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await MaterialRepository.GetWorkOrderMaterials(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in fetching materials for WorkOrder {workOrderId} - {ex.Message}");
                    return new List<Material>();
                }
            }
        }

        /// <summary>
        /// Saves a material and marks it for sending: an existing stored record gets the edited
        /// fields copied onto it, while a material with no stored record is written as given. A
        /// null material is ignored.
        /// </summary>
        public async Task UpsertMaterial(Material material, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (material != null)
                    {
                        // The stored copy, looked up by Id, decides between updating that record
                        // and inserting the argument.
                        var materialRecord = await MaterialRepository.Read(material.Id, token);

                        if (materialRecord != null)
                        {
                            // Only quantity, phase, cost type and billing fields are copied; every
                            // other field of the stored record keeps its stored value, apart from
                            // the send mark and LastModified set below.
                            materialRecord.Quantity = material.Quantity;
                            materialRecord.PhaseCode = material.PhaseCode;
                            materialRecord.PhaseDescription = material.PhaseDescription;
                            materialRecord.CostTypeCode = material.CostTypeCode;
                            materialRecord.CostTypeDescription = material.CostTypeDescription;
                            materialRecord.BillCustomer = material.BillCustomer;
                            // Both branches set the send mark and a UTC timestamp before the
                            // upsert, so every saved change is flagged and stamped with the time
                            // of the edit.
                            materialRecord.MarkForSending();
                            materialRecord.LastModified = DateTime.UtcNow;
                            await MaterialRepository.Upsert(materialRecord, linkedCts.Token)
                                .ConfigureAwait(false);
                        }
                        else
                        {
                            material.MarkForSending();
                            material.LastModified = DateTime.UtcNow;
                            await MaterialRepository.Upsert(material, linkedCts.Token).ConfigureAwait(false);
                        }
                    }
                    return;
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in creating material {ex.Message}");
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes a material: a stored record with IsSynced false is removed outright, while any
        /// other non-null material is flagged with MarkForDeletion and IsDeleted and kept as an
        /// updated row.
        /// </summary>
        public async Task DeleteMaterial(Material material, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // A null material skips the read; a material with no stored record also falls
                    // through to the flagging branch below.
                    var materialRecord = material == null ? null : await MaterialRepository.Read(material.Id, token);
                    // Example: a stored record with IsSynced false is deleted and the method
                    // returns; once IsSynced is true, the same call instead sets IsDeleted, stamps
                    // LastModified and updates the row.
                    if (materialRecord != null && materialRecord.IsSynced == false)
                    {
                        await MaterialRepository.Delete(material, token);
                        return;
                    }
                    if (material != null)
                    {
                        material.MarkForDeletion();
                        material.IsDeleted = true;
                        material.LastModified = DateTime.UtcNow;
                        await MaterialRepository.Update(material, linkedCts.Token)
                            .ConfigureAwait(false);
                    }
                    return;
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in deleting material {ex.Message}");
                    return;
                }
            }
        }
    }
}

/*
 * Holds one other-charge line of a work order as a change-tracked row and maps it to and from the
 * server's OtherCharge DTO. Setters pass through SetProperty, so changed values are recorded and
 * announced. On the DTO side, the charge item code exists only inside the nested OtherChargeItem.
 * MapFromDto therefore reads the code out of that object, and MapToDto builds a minimal item from
 * OtherCostItemCode when no item object is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// A charge on a work order for an OtherChargeItem, keyed by Id.
    /// </summary>
    [Table(nameof(OtherCharge))]
    public class OtherCharge : OfflineModelBase
    {
        private Guid _id;
        private Guid _workOrderId;
        private WorkOrder _workOrder;
        private string _companyCode;
        private bool _billed;
        private string _otherCostItemCode;
        private OtherChargeItem _otherChargeItem;
        private string _phaseCode;
        private string _phaseDescription;
        private string _costTypeCode;
        private string _costTypeDescription;
        private bool _isSynced = true;

        [Key]
        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public Guid WorkOrderId
        {
            get => _workOrderId;
            set => SetProperty(ref _workOrderId, value);
        }

        /// <summary>
        /// Navigation resolved through WorkOrderId and not touched by either mapper.
        /// </summary>
        [ForeignKey(nameof(WorkOrderId))]
        public WorkOrder WorkOrder
        {
            get => _workOrder;
            set => SetProperty(ref _workOrder, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        public bool Billed
        {
            get => _billed;
            set => SetProperty(ref _billed, value);
        }

        /// <summary>
        /// Foreign key for OtherChargeItem. It has no top-level DTO field and travels only as the
        /// nested item's OtherCostItemCode.
        /// </summary>
        public string OtherCostItemCode
        {
            get => _otherCostItemCode;
            set => SetProperty(ref _otherCostItemCode, value);
        }

        [ForeignKey(nameof(OtherCostItemCode))]
        public OtherChargeItem OtherChargeItem
        {
            get => _otherChargeItem;
            set => SetProperty(ref _otherChargeItem, value);
        }

        public string PhaseCode
        {
            get => _phaseCode;
            set => SetProperty(ref _phaseCode, value);
        }

        public string PhaseDescription
        {
            get => _phaseDescription;
            set => SetProperty(ref _phaseDescription, value);
        }

        public string CostTypeCode
        {
            get => _costTypeCode;
            set => SetProperty(ref _costTypeCode, value);
        }

        public string CostTypeDescription
        {
            get => _costTypeDescription;
            set => SetProperty(ref _costTypeDescription, value);
        }

        /// <summary>
        /// Starts true, so charges mapped from the server count as synced.
        /// </summary>
        public bool IsSynced
        {
            get => _isSynced;
            set => SetProperty(ref _isSynced, value);
        }

        /// <summary>
        /// Builds a synced row from a server DTO, which must not be null. A null nested item gives
        /// a null OtherCostItemCode through the null-conditional read, and that same item is handed
        /// to OtherChargeItem.MapFromDto as it is. LastModified and ServerLastModified both take
        /// the DTO timestamp. IsSynced = true equals the field default and records nothing.
        /// </summary>
        public static OtherCharge MapFromDto(Dto.OtherCharge otherChargeDto)
            => new OtherCharge
            {
                Id = otherChargeDto.Id,
                WorkOrderId = otherChargeDto.WorkOrderId,
                CompanyCode = otherChargeDto.CompanyCode,
                Billed = otherChargeDto.Billed,
                OtherCostItemCode = otherChargeDto.OtherChargeItem?.OtherCostItemCode,
                OtherChargeItem = IxroTra.Models.OtherChargeItem.MapFromDto(otherChargeDto.OtherChargeItem),
                PhaseCode = otherChargeDto.PhaseCode,
                PhaseDescription = otherChargeDto.PhaseDescription,
                CostTypeCode = otherChargeDto.CostTypeCode,
                CostTypeDescription = otherChargeDto.CostTypeDescription,
                IsSynced = true,
                IsDeleted = otherChargeDto.Deleted,
                LastModified = otherChargeDto.LastModified,
                ServerLastModified = otherChargeDto.LastModified,
                SyncErrorCode = otherChargeDto.SyncErrorCode,
                SyncErrorMessage = otherChargeDto.SyncErrorMessage
            };

        /// <summary>
        /// With OtherChargeItem loaded, the nested item comes from OtherChargeItem.MapToDto.
        /// Otherwise a minimal item is built here: a charge with OtherCostItemCode A, CompanyCode B
        /// and no loaded item sends an item with code A and company B, so the code is still carried
        /// in the DTO. Phase and cost type codes and descriptions travel as well; IsSynced and the
        /// sync-error fields stay local.
        /// </summary>
        public static Dto.OtherCharge MapToDto(OtherCharge otherCharge)
            => new Dto.OtherCharge
            {
                Id = otherCharge.Id,
                WorkOrderId = otherCharge.WorkOrderId,
                CompanyCode = otherCharge.CompanyCode,
                Billed = otherCharge.Billed,
                OtherChargeItem = otherCharge.OtherChargeItem != null
                    ? IxroTra.Models.OtherChargeItem.MapToDto(otherCharge.OtherChargeItem)
                    : new Dto.OtherChargeItem { OtherCostItemCode = otherCharge.OtherCostItemCode, CompanyCode = otherCharge.CompanyCode },
                PhaseCode = otherCharge.PhaseCode,
                PhaseDescription = otherCharge.PhaseDescription,
                CostTypeCode = otherCharge.CostTypeCode,
                CostTypeDescription = otherCharge.CostTypeDescription,
                Deleted = otherCharge.IsDeleted,
                LastModified = otherCharge.LastModified
            };
    }
}

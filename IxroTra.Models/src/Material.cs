/*
 * Holds one material line of a work order as a change-tracked row and converts it to and from the
 * server's Material DTO. Each property setter goes through SetProperty in ModelBase, so an
 * assignment that changes a value is recorded in GetChanges and raises PropertyChanged, and this
 * includes assignments inside object initializers. The delete, timestamp and sync-error members
 * inherited from ModelBase raise the event but are not recorded. MapFromDto builds a row counted
 * as synced, and MapToDto sends back the fields the DTO holds. CreateNonStockMaterial builds a row
 * on the device and queues it with MarkForSending before returning it.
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
    /// An item used on a work order, from a warehouse or bought as non-stock.
    /// </summary>
    [Table(nameof(Material))]
    public class Material : OfflineModelBase
    {
        private Guid _id;
        private Guid _workOrderId;
        private WorkOrder _workOrder;
        private string _companyCode;
        private bool _taskComplete;
        private decimal _extension;
        private string _itemCategory;
        private string _workTask;
        private string _itemCode;
        private string _itemDescription;
        private decimal _quantity;
        private string _unitOfMeasure;
        private string _phaseCode;
        private string _phaseDescription;
        private string _costTypeCode;
        private string _costTypeDescription;
        private string _warehouseCode;
        private Warehouse _warehouse;
        private string _warehouseDescription;
        private decimal _unitPrice;
        private decimal _unitCost;
        private bool _billCustomer;
        private string _glDepartment;
        private bool _nonStock;
        private string _scContract;
        private bool _taxable;
        private string _unitOfMeasureDescription;
        private bool _billed;
        private bool _editable;
        private decimal _pricePerFactor;
        private string _vendorPartNumber;
        private string _primaryVendor;
        /// <summary>
        /// Kept only in memory. Neither mapper reads or writes it, so it does not survive a round
        /// trip through the DTO, and after loading it holds whatever a caller assigns.
        /// </summary>
        private Item _wareHouseItem;
        /// <summary>
        /// Initialised to true at declaration, so the IsSynced = true in MapFromDto equals the
        /// field: SetProperty returns false and nothing is recorded or raised. Only a change to
        /// false, as in CreateNonStockMaterial, enters the change set.
        /// </summary>
        private bool _isSynced = true;

        /// <summary>
        /// Both mappers copy this unchanged to and from the DTO Id, so a row created on the device
        /// with Guid.NewGuid keeps that same key in the DTO it sends.
        /// </summary>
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
        /// Navigation resolved through WorkOrderId. Neither mapper sets or reads it, so only the
        /// Guid travels in the DTO, and a mapped material arrives with this left null.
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

        public bool TaskComplete
        {
            get => _taskComplete;
            set => SetProperty(ref _taskComplete, value);
        }

        /// <summary>
        /// Copied as is by both mappers; no member of this class derives it from Quantity,
        /// UnitPrice or PricePerFactor.
        /// </summary>
        public decimal Extension
        {
            get => _extension;
            set => SetProperty(ref _extension, value);
        }

        public string ItemCategory
        {
            get => _itemCategory;
            set => SetProperty(ref _itemCategory, value);
        }

        public string WorkTask
        {
            get => _workTask;
            set => SetProperty(ref _workTask, value);
        }

        public string ItemCode
        {
            get => _itemCode;
            set => SetProperty(ref _itemCode, value);
        }

        public string ItemDescription
        {
            get => _itemDescription;
            set => SetProperty(ref _itemDescription, value);
        }

        public decimal Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        public string UnitOfMeasure
        {
            get => _unitOfMeasure;
            set => SetProperty(ref _unitOfMeasure, value);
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

        public string WarehouseCode
        {
            get => _warehouseCode;
            set => SetProperty(ref _warehouseCode, value);
        }

        /// <summary>
        /// Navigation resolved through WarehouseCode. MapFromDto fills the code and this object
        /// from separate DTO fields (WarehouseCode and the nested Warehouse), so the two are not
        /// checked against each other.
        /// </summary>
        [ForeignKey(nameof(WarehouseCode))]
        public Warehouse Warehouse
        {
            get => _warehouse;
            set => SetProperty(ref _warehouse, value);
        }

        /// <summary>
        /// MapFromDto fills this from the nested warehouse's Description, and it is null when that
        /// warehouse is null. MapToDto does not send it; it sends Warehouse.Description inside the
        /// nested DTO instead.
        /// </summary>
        public string WarehouseDescription
        {
            get => _warehouseDescription;
            set => SetProperty(ref _warehouseDescription, value);
        }

        public decimal UnitPrice
        {
            get => _unitPrice;
            set => SetProperty(ref _unitPrice, value);
        }

        public decimal UnitCost
        {
            get => _unitCost;
            set => SetProperty(ref _unitCost, value);
        }

        public bool BillCustomer
        {
            get => _billCustomer;
            set => SetProperty(ref _billCustomer, value);
        }

        public string GlDepartment
        {
            get => _glDepartment;
            set => SetProperty(ref _glDepartment, value);
        }

        public bool NonStock
        {
            get => _nonStock;
            set => SetProperty(ref _nonStock, value);
        }

        public string ScContract
        {
            get => _scContract;
            set => SetProperty(ref _scContract, value);
        }

        public bool Taxable
        {
            get => _taxable;
            set => SetProperty(ref _taxable, value);
        }

        public string UnitOfMeasureDescription
        {
            get => _unitOfMeasureDescription;
            set => SetProperty(ref _unitOfMeasureDescription, value);
        }

        public bool Billed
        {
            get => _billed;
            set => SetProperty(ref _billed, value);
        }

        public bool Editable
        {
            get => _editable;
            set => SetProperty(ref _editable, value);
        }

        public decimal PricePerFactor
        {
            get => _pricePerFactor;
            set => SetProperty(ref _pricePerFactor, value);
        }

        public string VendorPartNumber
        {
            get => _vendorPartNumber;
            set => SetProperty(ref _vendorPartNumber, value);
        }

        public string PrimaryVendor
        {
            get => _primaryVendor;
            set => SetProperty(ref _primaryVendor, value);
        }

        /// <summary>
        /// Not stored; the warehouse item picked for this material, when known.
        /// </summary>
        [NotMapped]
        public Item WareHouseItem
        {
            get => _wareHouseItem;
            set => SetProperty(ref _wareHouseItem, value);
        }

        /// <summary>
        /// Starts true, so materials mapped from the server count as synced.
        /// </summary>
        public bool IsSynced
        {
            get => _isSynced;
            set => SetProperty(ref _isSynced, value);
        }

        /// <summary>
        /// Builds a synced row from a server DTO, which must not be null. LastModified and
        /// ServerLastModified both take the DTO's LastModified, so a DTO stamped 10:00 gives a row
        /// whose local and server times are both 10:00, and the comparison between the two finds no
        /// local edit. A null nested Warehouse gives a null Warehouse and WarehouseDescription;
        /// otherwise the warehouse goes through Warehouse.MapFromDto. The IsDeleted, timestamp and
        /// sync-error assignments raise PropertyChanged but are set outside SetProperty, so they do
        /// not enter the change set.
        /// </summary>
        public static Material MapFromDto(Dto.Material materialDto)
            => new Material
            {
                Id = materialDto.Id,
                WorkOrderId = materialDto.WorkOrderId,
                CompanyCode = materialDto.CompanyCode,
                TaskComplete = materialDto.TaskComplete,
                Extension = materialDto.Extension,
                ItemCategory = materialDto.ItemCategory,
                WorkTask = materialDto.WorkTask,
                ItemCode = materialDto.ItemCode,
                ItemDescription = materialDto.ItemDescription,
                Quantity = materialDto.Quantity,
                UnitOfMeasure = materialDto.UnitOfMeasure,
                PhaseCode = materialDto.PhaseCode,
                PhaseDescription = materialDto.PhaseDescription,
                CostTypeCode = materialDto.CostTypeCode,
                CostTypeDescription = materialDto.CostTypeDescription,
                WarehouseCode = materialDto.WarehouseCode,
                UnitPrice = materialDto.UnitPrice,
                UnitCost = materialDto.UnitCost,
                BillCustomer = materialDto.BillCustomer,
                GlDepartment = materialDto.GlDepartment,
                NonStock = materialDto.NonStock,
                ScContract = materialDto.ScContract,
                Taxable = materialDto.Taxable,
                UnitOfMeasureDescription = materialDto.UnitOfMeasureDescription,
                Billed = materialDto.Billed,
                Editable = materialDto.Editable,
                PricePerFactor = materialDto.PricePerFactor,
                VendorPartNumber = materialDto.VendorPartNumber,
                PrimaryVendor = materialDto.PrimaryVendor,
                Warehouse = materialDto.Warehouse != null ? IxroTra.Models.Warehouse.MapFromDto(materialDto.Warehouse) : null,
                WarehouseDescription = materialDto.Warehouse?.Description,
                IsSynced = true,
                IsDeleted = materialDto.Deleted,
                LastModified = materialDto.LastModified,
                ServerLastModified = materialDto.LastModified,
                SyncErrorCode = materialDto.SyncErrorCode,
                SyncErrorMessage = materialDto.SyncErrorMessage
            };

        /// <summary>
        /// Builds the DTO for the server; the argument must not be null. The nested warehouse is
        /// built here from its code, company and description rather than through a mapper, and it
        /// is null when Warehouse is null. IsSynced, ServerLastModified, the sync-error fields,
        /// WarehouseDescription and WareHouseItem are not sent. Deleted carries IsDeleted, so a
        /// deletion travels as a flagged record.
        /// </summary>
        public static Dto.Material MapToDto(Material material)
            => new Dto.Material
            {
                Id = material.Id,
                WorkOrderId = material.WorkOrderId,
                CompanyCode = material.CompanyCode,
                TaskComplete = material.TaskComplete,
                Extension = material.Extension,
                ItemCategory = material.ItemCategory,
                WorkTask = material.WorkTask,
                ItemCode = material.ItemCode,
                ItemDescription = material.ItemDescription,
                Quantity = material.Quantity,
                UnitOfMeasure = material.UnitOfMeasure,
                PhaseCode = material.PhaseCode,
                PhaseDescription = material.PhaseDescription,
                CostTypeCode = material.CostTypeCode,
                CostTypeDescription = material.CostTypeDescription,
                WarehouseCode = material.WarehouseCode,
                UnitPrice = material.UnitPrice,
                UnitCost = material.UnitCost,
                BillCustomer = material.BillCustomer,
                GlDepartment = material.GlDepartment,
                NonStock = material.NonStock,
                ScContract = material.ScContract,
                Taxable = material.Taxable,
                UnitOfMeasureDescription = material.UnitOfMeasureDescription,
                Billed = material.Billed,
                Editable = material.Editable,
                PricePerFactor = material.PricePerFactor,
                VendorPartNumber = material.VendorPartNumber,
                PrimaryVendor = material.PrimaryVendor,
                Warehouse = material.Warehouse != null
                    ? new Dto.Warehouse { WarehouseCode = material.Warehouse.WarehouseCode, CompanyCode = material.Warehouse.CompanyCode, Description = material.Warehouse.Description }
                    : null,
                Deleted = material.IsDeleted,
                LastModified = material.LastModified
            };

        /// <summary>
        /// A non-stock material made on the device: billed to the customer, editable, unsynced
        /// and queued for sending. The cost type is kept only on job work orders, which book
        /// against phases and cost types.
        /// </summary>
        public static Material CreateNonStockMaterial(string companyCode, decimal quantity, Guid workOrderId, bool isJobWorkOrder,
            string costTypeCode, string costTypeDescription)
        {
            // Each initializer assignment passes through SetProperty against default fields, so
            // only values that differ from the defaults enter the change set. The cost type is
            // kept only when isJobWorkOrder is true. For example, with isJobWorkOrder false and
            // costTypeCode X, CostTypeCode stays null and is not recorded, because null equals the
            // default. LastModified is taken in UTC, and ServerLastModified stays null.
            var material = new Material
            {
                Id = Guid.NewGuid(),
                CompanyCode = companyCode,
                Quantity = quantity,
                WorkOrderId = workOrderId,
                NonStock = true,
                BillCustomer = true,
                Editable = true,
                CostTypeCode = isJobWorkOrder ? costTypeCode : null,
                CostTypeDescription = isJobWorkOrder ? costTypeDescription : null,
                LastModified = DateTime.UtcNow,
                IsSynced = false
            };
            // Runs after the initializer, so the pending-send flag is set on the finished row.
            // MarkForSending also clears any pending delete and send error; these flags raise
            // PropertyChanged without entering the change set.
            material.MarkForSending();
            return material;
        }
    }
}

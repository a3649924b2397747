/*
 * Defines the work-order task entity stored in the WorkOrderTask table and converts it to and from
 * the EvveRelDTO.WorkOrderTask transfer object. Each settable property sits on a private backing
 * field whose setter returns early on an equal value and otherwise stores it and raises a change
 * notification named by a WorkOrderTaskAudit constant, so listeners hear only real changes.
 * TotalPrice and Quantity also raise the sell-price notification, because SellPrice is computed
 * from them and has no setter of its own. MapFromDto and MapToDto copy fields one by one and hand
 * the nested TaskItem to TaskItem's own mappers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using EvveRelDTO;

namespace IxroTra.Models
{
    [Table("WorkOrderTask")]
    public class WorkOrderTask : OfflineModelBase
    {
        Guid _id;
        /// <summary>
        /// Primary key of the table; both mappers copy it straight from and to the DTO Id.
        /// </summary>
        [Key]
        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Equals(object, object) boxes both values and compares them by value, so
                // assigning the same Guid again returns here without notifying; the same check
                // guards every setter below.
                if (Equals(_id, value))
                    return;

                _id = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_ID);
            }
        }


        /// <summary>
        /// Foreign-key value behind the WorkOrder navigation property further down; MapFromDto
        /// fills only this id and leaves the navigation unset.
        /// </summary>
        Guid _workOrderId;
        public Guid WorkOrderId
        {
            get
            {
                return _workOrderId;
            }
            set
            {
                if (Equals(_workOrderId, value))
                    return;

                _workOrderId = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_WORKORDER_ID);
            }
        }


        string _companyCode;
        public string CompanyCode
        {
            get
            {
                return _companyCode;
            }
            set
            {
                if (Equals(_companyCode, value))
                    return;

                _companyCode = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_COMPANY_CODE);
            }
        }


        Guid _taskItemId;
        public Guid TaskItemId
        {
            get
            {
                return _taskItemId;
            }
            set
            {
                if (Equals(_taskItemId, value))
                    return;

                _taskItemId = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_TASK_ITEM_ID);
            }
        }


        TaskItem _taskItem;
        /// <summary>
        /// Ties this navigation to the TaskItemId column; the mappers copy this object rather than
        /// TaskItemId, converting it through TaskItem's own mappers and leaving null as null.
        /// </summary>
        [ForeignKey(nameof(TaskItemId))]
        public TaskItem TaskItem
        {
            get
            {
                return _taskItem;
            }
            set
            {
                if (Equals(_taskItem, value))
                    return;

                _taskItem = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_TASK_ITEM);
            }
        }


        string _siteEquipmentCode;
        public string SiteEquipmentCode
        {
            get
            {
                return _siteEquipmentCode;
            }
            set
            {
                if (Equals(_siteEquipmentCode, value))
                    return;

                _siteEquipmentCode = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_SITE_EQUIPMENT_CODE);
            }
        }


        string _siteEquipmentDescription;
        public string SiteEquipmentDescription
        {
            get
            {
                return _siteEquipmentDescription;
            }
            set
            {
                if (Equals(_siteEquipmentDescription, value))
                    return;

                _siteEquipmentDescription = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_SITE_EQUIPMENT_DESCRIPTION);
            }
        }


        decimal _totalPrice;
        public decimal TotalPrice
        {
            get
            {
                return _totalPrice;
            }
            set
            {
                if (Equals(_totalPrice, value))
                    return;

                _totalPrice = value;
                // SellPrice is derived from TotalPrice and has no setter, so its notification is
                // raised here along with the price's own.
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_SELL_PRICE);
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_TOTAL_PRICE);
            }
        }


        decimal _quantity;
        public decimal Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                if (Equals(_quantity, value))
                    return;

                _quantity = value;
                // Quantity is SellPrice's divisor, so a change here also raises the sell-price
                // notification; for example, with TotalPrice 10, Quantity going from 2 to 4 moves
                // SellPrice from 5.00 to 2.50.
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_SELL_PRICE);
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_QUANTITY);
            }
        }


        string _contractNumber;
        public string ContractNumber
        {
            get
            {
                return _contractNumber;
            }
            set
            {
                if (Equals(_contractNumber, value))
                    return;

                _contractNumber = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_CONTRACT_NUMBER);
            }
        }


        bool _isBilled;
        public bool IsBilled
        {
            get
            {
                return _isBilled;
            }
            set
            {
                if (Equals(_isBilled, value))
                    return;

                _isBilled = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_IS_BILLED);
            }
        }


        bool _isTaskCompleted;
        public bool IsTaskCompleted
        {
            get
            {
                return _isTaskCompleted;
            }
            set
            {
                if (Equals(_isTaskCompleted, value))
                    return;

                _isTaskCompleted = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_IS_TASK_COMPLETED);
            }
        }


        bool _isPriceUpdate;
        public bool IsPriceUpdate
        {
            get
            {
                return _isPriceUpdate;
            }
            set
            {
                if (Equals(_isPriceUpdate, value))
                    return;

                _isPriceUpdate = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_IS_PRICE_UPDATE);
            }
        }


        bool _isTaskCompletedUpdate;
        public bool IsTaskCompletedUpdate
        {
            get
            {
                return _isTaskCompletedUpdate;
            }
            set
            {
                if (Equals(_isTaskCompletedUpdate, value))
                    return;

                _isTaskCompletedUpdate = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_IS_TASK_COMPLETED_UPDATE);
            }
        }


        SiteEquipment _siteEquipment;
        /// <summary>
        /// Not persisted: only SiteEquipmentCode and SiteEquipmentDescription are stored columns,
        /// and neither mapper touches this object.
        /// </summary>
        [NotMapped]
        public SiteEquipment SiteEquipment
        {
            get
            {
                return _siteEquipment;
            }
            set
            {
                if (Equals(_siteEquipment, value))
                    return;

                _siteEquipment = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_SITE_EQUIPMENT);
            }
        }


        WorkOrder _workOrder;
        [ForeignKey(nameof(WorkOrderId))]
        public WorkOrder WorkOrder
        {
            get
            {
                return _workOrder;
            }
            set
            {
                if (Equals(_workOrder, value))
                    return;

                _workOrder = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_WORKORDER);
            }
        }


        /// <summary>
        /// Starts true, so a freshly constructed task counts as synced until something sets it
        /// false; neither mapper copies this flag.
        /// </summary>
        bool _isSynced = true;
        public bool IsSynced
        {
            get
            {
                return _isSynced;
            }
            set
            {
                if (Equals(_isSynced, value))
                    return;

                _isSynced = value;
                RaisePropertyChanged(WorkOrderTaskAudit.PROPERTY_IS_SYNCED);
            }
        }


        #region Non-persisted props
        /// <summary>
        /// Unit price derived on read: TotalPrice / Quantity rounded to two decimals with
        /// decimal.Round's default banker's rounding, so 100 / 3 = 33.333... gives 33.33 and 1 / 8
        /// = 0.125 gives 0.12. When Quantity is within 0.001 of zero the result is 0 instead of a
        /// DivideByZeroException, so a Quantity of 0.0005 also yields 0.
        /// </summary>
        [NotMapped]
        public decimal SellPrice
        {
            get
            {
                if (!IsDecimalEquals(Quantity, 0))
                    return decimal.Round(TotalPrice / Quantity, 2);
                else return 0.0M;
            }
        }

        /// <summary>
        /// Inclusive tolerance check: a difference of exactly 0.001 still counts as equal, while
        /// 0.0011 does not.
        /// </summary>
        bool IsDecimalEquals(decimal self, decimal other)
        {
            var tolerance = 0.001M;
            return Math.Abs(self - other) <= tolerance;
        }

        #endregion

        #region Dto Mapper
        /// <summary>
        /// Expects a non-null DTO; a null one throws NullReferenceException on the first member
        /// read. The DTO's single LastModified fills both LastModified and ServerLastModified, so a
        /// freshly mapped task starts with matching local and server timestamps, and the DTO's
        /// Deleted becomes IsDeleted.
        /// </summary>
        public static WorkOrderTask MapFromDto(EvveRelDTO.WorkOrderTask taskDto)
        {
            // Object initialisers run through the setters, so each assignment here raises its
            // change notification on the new object.
            return new WorkOrderTask
            {
                Id = taskDto.Id,
                WorkOrderId = taskDto.WorkOrderId,
                CompanyCode = taskDto.CompanyCode,
                TaskItem = taskDto.TaskItem != null ? TaskItem.MapFromDto(taskDto.TaskItem, false) : null,
                SiteEquipmentCode = taskDto.SiteEquipmentCode,
                SiteEquipmentDescription = taskDto.SiteEquipmentDescription,
                TotalPrice = taskDto.TotalPrice,
                Quantity = taskDto.Quantity,
                ContractNumber = taskDto.ContractNumber,
                IsTaskCompleted = taskDto.IsTaskCompleted,
                IsBilled = taskDto.IsBilled,
                IsPriceUpdate = taskDto.IsPriceUpdate,
                IsTaskCompletedUpdate = taskDto.IsTaskCompletedUpdate,
                IsDeleted = taskDto.Deleted,
                SyncErrorCode = taskDto.SyncErrorCode,
                SyncErrorMessage = taskDto.SyncErrorMessage,
                LastModified = taskDto.LastModified,
                ServerLastModified = taskDto.LastModified
            };
        }
        /// <summary>
        /// The reverse mapping sends back fewer fields: ServerLastModified, the sync error code and
        /// message, and IsSynced are not copied, and IsDeleted goes out as Deleted. A null task
        /// throws NullReferenceException.
        /// </summary>
        public static EvveRelDTO.WorkOrderTask MapToDto(WorkOrderTask task)
        {
            return new EvveRelDTO.WorkOrderTask
            {
                Id = task.Id,
                WorkOrderId = task.WorkOrderId,
                CompanyCode = task.CompanyCode,
                TaskItem = task.TaskItem != null ? TaskItem.MapToDto(task.TaskItem) : null,
                SiteEquipmentCode = task.SiteEquipmentCode,
                SiteEquipmentDescription = task.SiteEquipmentDescription,
                TotalPrice = task.TotalPrice,
                Quantity = task.Quantity,
                ContractNumber = task.ContractNumber,
                IsTaskCompleted = task.IsTaskCompleted,
                IsBilled = task.IsBilled,
                IsPriceUpdate = task.IsPriceUpdate,
                IsTaskCompletedUpdate = task.IsTaskCompletedUpdate,
                Deleted = task.IsDeleted,
                LastModified = task.LastModified
            };
        }
        #endregion
    }
}

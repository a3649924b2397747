/*
 * Models a purchase order attached to a work order, kept offline and moved to and from the service
 * DTO. An order starts in one of two ways. Locally, CreatePurchaseOrder marks it unsynced with
 * status Proposed. From the server, MapFromDto marks it synced and copies the server's sync error
 * and deletion state. MapToDto sends back only the order and item business fields. Setters call
 * OnPropertyChanged only when the value differs, and line items are converted through
 * PurchaseOrderItem's own mapping methods with this order's Id as their parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using EvveRelDTO;

namespace IxroTra.Models
{
    [Table(nameof(PurchaseOrder))]
    public class PurchaseOrder : OfflineModelBase
    {
        private Guid m_Id;
        private Guid m_WorkOrderId;
        private string m_CompanyCode;
        private WorkOrder m_WorkOrder;
        private string m_WorkOrderCode;
        private string m_PurchaseOrderCode;
        private DateTime? m_OrderDate;
        private string m_Notes;
        private string m_VendorCode;
        private string m_Vendor;
        private List<PurchaseOrderItem> m_Items;
        private string m_POStatus;
        /// <summary>
        /// Defaults to true, so an instance built any way other than CreatePurchaseOrder counts as
        /// synced until IsSynced is set to false.
        /// </summary>
        private bool m_IsSynced = true;

        /// <summary>
        /// Guid primary key. Locally created orders get a new Guid at once, so they have an
        /// identity while PurchaseOrderCode is still empty.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => m_Id;
            set
            {
                if (m_Id == value) return;
                m_Id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public Guid WorkOrderId
        {
            get => m_WorkOrderId;
            set
            {
                if (m_WorkOrderId == value) return;
                m_WorkOrderId = value;
                OnPropertyChanged(nameof(WorkOrderId));
            }
        }

        public string CompanyCode
        {
            get => m_CompanyCode;
            set
            {
                if (string.Equals(m_CompanyCode, value, StringComparison.Ordinal)) return;
                m_CompanyCode = value;
                OnPropertyChanged(nameof(CompanyCode));
            }
        }

        /// <summary>
        /// Navigation to the parent work order through WorkOrderId. The mapping methods fill only
        /// WorkOrderId and WorkOrderCode, never this reference.
        /// </summary>
        [ForeignKey(nameof(WorkOrderId))]
        public WorkOrder WorkOrder
        {
            get => m_WorkOrder;
            set
            {
                if (Equals(m_WorkOrder, value)) return;
                m_WorkOrder = value;
                OnPropertyChanged(nameof(WorkOrder));
            }
        }

        public string WorkOrderCode
        {
            get => m_WorkOrderCode;
            set
            {
                if (string.Equals(m_WorkOrderCode, value, StringComparison.Ordinal)) return;
                m_WorkOrderCode = value;
                OnPropertyChanged(nameof(WorkOrderCode));
            }
        }

        public string PurchaseOrderCode
        {
            get => m_PurchaseOrderCode;
            set
            {
                if (string.Equals(m_PurchaseOrderCode, value, StringComparison.Ordinal)) return;
                m_PurchaseOrderCode = value;
                OnPropertyChanged(nameof(PurchaseOrderCode));
            }
        }

        public DateTime? OrderDate
        {
            get => m_OrderDate;
            set
            {
                // Nullable.Equals treats two nulls as equal and otherwise compares the dates, so
                // clearing an already empty date raises nothing.
                if (Nullable.Equals(m_OrderDate, value)) return;
                m_OrderDate = value;
                OnPropertyChanged(nameof(OrderDate));
            }
        }

        public string Notes
        {
            get => m_Notes;
            set
            {
                if (string.Equals(m_Notes, value, StringComparison.Ordinal)) return;
                m_Notes = value;
                OnPropertyChanged(nameof(Notes));
            }
        }

        public string VendorCode
        {
            get => m_VendorCode;
            set
            {
                if (string.Equals(m_VendorCode, value, StringComparison.Ordinal)) return;
                m_VendorCode = value;
                OnPropertyChanged(nameof(VendorCode));
            }
        }

        public string Vendor
        {
            get => m_Vendor;
            set
            {
                if (string.Equals(m_Vendor, value, StringComparison.Ordinal)) return;
                m_Vendor = value;
                OnPropertyChanged(nameof(Vendor));
            }
        }

        public List<PurchaseOrderItem> Items
        {
            get => m_Items;
            set
            {
                // Reference comparison, so adding or removing items in the same list does not call
                // OnPropertyChanged.
                if (Equals(m_Items, value)) return;
                m_Items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public string POStatus
        {
            get => m_POStatus;
            set
            {
                if (string.Equals(m_POStatus, value, StringComparison.Ordinal)) return;
                m_POStatus = value;
                OnPropertyChanged(nameof(POStatus));
            }
        }

        public bool IsSynced
        {
            get => m_IsSynced;
            set
            {
                if (m_IsSynced == value) return;
                m_IsSynced = value;
                OnPropertyChanged(nameof(IsSynced));
            }
        }

        /// <summary>
        /// Builds a new local order with PurchaseOrderCode and Items left null. OrderDate is
        /// today's UTC date with the time cut off: at 23:30 UTC it becomes midnight of that UTC
        /// day, which can differ from the local calendar day. IsSynced is set to false after the
        /// default of true, so the setter sends a notification.
        /// </summary>
        public static PurchaseOrder CreatePurchaseOrder(
            string companyCode,
            Guid workOrderId,
            string workOrderCode,
            string vendorCode,
            string vendorName,
            string notes) =>
            new PurchaseOrder
            {
                Id = Guid.NewGuid(),
                WorkOrderId = workOrderId,
                WorkOrderCode = workOrderCode,
                CompanyCode = companyCode,
                VendorCode = vendorCode,
                Vendor = vendorName,
                Notes = notes,
                OrderDate = DateTime.UtcNow.Date,
                POStatus = "Proposed",
                IsSynced = false
            };

        /// <summary>
        /// Creates a PurchaseOrder object from a DTO that's been pulled down from the IxroTranet API service
        /// </summary>
        /// <param name="purchaseOrderDto">A DTO representing the purchase order</param>
        public static PurchaseOrder MapFromDto(EvveRelDTO.PurchaseOrder purchaseOrderDto)
        {
            // A null DTO maps to null rather than throwing.
            if (purchaseOrderDto == null) return null;

            // IsSynced is forced to true because the data came from the server. Both LastModified
            // and ServerLastModified take the DTO's LastModified, so the local and server stamps
            // start out equal.
            var purchaseOrder = new PurchaseOrder
            {
                Id = purchaseOrderDto.Id,
                WorkOrderId = purchaseOrderDto.WorkOrderId,
                WorkOrderCode = purchaseOrderDto.WorkOrderCode,
                CompanyCode = purchaseOrderDto.CompanyCode,
                PurchaseOrderCode = purchaseOrderDto.PurchaseOrderCode,
                OrderDate = purchaseOrderDto.OrderDate,
                Notes = purchaseOrderDto.Notes,
                Vendor = purchaseOrderDto.Vendor,
                VendorCode = purchaseOrderDto.VendorCode,
                POStatus = purchaseOrderDto.PoStatus,
                Items = purchaseOrderDto.Items?.Select(pi => PurchaseOrderItem.MapFromDto(pi, purchaseOrderDto.Id)).ToList(),
                IsSynced = true,
                SyncErrorCode = purchaseOrderDto.SyncErrorCode,
                SyncErrorMessage = purchaseOrderDto.SyncErrorMessage,
                IsDeleted = purchaseOrderDto.Deleted,
                LastModified = purchaseOrderDto.LastModified,
                ServerLastModified = purchaseOrderDto.LastModified
            };

            return purchaseOrder;
        }

        public static EvveRelDTO.PurchaseOrder MapToDto(PurchaseOrder purchaseOrder)
        {
            // Only business fields are copied; IsSynced, the sync error fields, IsDeleted and the
            // timestamps are not carried into the DTO. Null Items stays null, but a null element
            // inside Items would throw in PurchaseOrderItem.MapToDto. purchaseOrder itself is
            // dereferenced without a null check.
            var purchaseOrderDto = new EvveRelDTO.PurchaseOrder
            {
                Id = purchaseOrder.Id,
                WorkOrderId = purchaseOrder.WorkOrderId,
                WorkOrderCode = purchaseOrder.WorkOrderCode,
                CompanyCode = purchaseOrder.CompanyCode,
                PurchaseOrderCode = purchaseOrder.PurchaseOrderCode,
                OrderDate = purchaseOrder.OrderDate,
                Notes = purchaseOrder.Notes,
                Vendor = purchaseOrder.Vendor,
                VendorCode = purchaseOrder.VendorCode,
                PoStatus = purchaseOrder.POStatus,
                Items = purchaseOrder.Items?.Select(PurchaseOrderItem.MapToDto).ToList()
            };
            return purchaseOrderDto;
        }
    }
}

/*
 * Models one line of a purchase order for offline storage and converts it to and from the service
 * DTO. Each setter calls OnPropertyChanged only when the new value differs. The link to the order
 * lives in PurchaseOrderId. MapFromDto takes that id from its caller rather than from the item
 * DTO. MapToDto leaves it out, so an outgoing item belongs to whichever order DTO holds it in its
 * Items list.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table(nameof(PurchaseOrderItem))]
    public class PurchaseOrderItem : OfflineModelBase
    {
        private string m_ItemCode;
        /// <summary>
        /// Kept as text and compared ordinally, so 1 and 01 count as different line numbers.
        /// </summary>
        private string m_LineNumber;
        private Guid m_PurchaseOrderId;
        private string m_ItemDescription;
        private string m_UnitOfMeasure;
        private DateTime? m_LastReceiptDate;
        private decimal m_QuantityOrdered;
        private decimal m_QuantityReceived;
        private PurchaseOrder m_PurchaseOrder;

        public string ItemCode
        {
            get => m_ItemCode;
            set
            {
                if (string.Equals(m_ItemCode, value, StringComparison.Ordinal)) return;
                m_ItemCode = value;
                OnPropertyChanged(nameof(ItemCode));
            }
        }

        public string LineNumber
        {
            get => m_LineNumber;
            set
            {
                if (string.Equals(m_LineNumber, value, StringComparison.Ordinal)) return;
                m_LineNumber = value;
                OnPropertyChanged(nameof(LineNumber));
            }
        }

        public Guid PurchaseOrderId
        {
            get => m_PurchaseOrderId;
            set
            {
                if (m_PurchaseOrderId == value) return;
                m_PurchaseOrderId = value;
                OnPropertyChanged(nameof(PurchaseOrderId));
            }
        }

        public string ItemDescription
        {
            get => m_ItemDescription;
            set
            {
                if (string.Equals(m_ItemDescription, value, StringComparison.Ordinal)) return;
                m_ItemDescription = value;
                OnPropertyChanged(nameof(ItemDescription));
            }
        }

        public string UnitOfMeasure
        {
            get => m_UnitOfMeasure;
            set
            {
                if (string.Equals(m_UnitOfMeasure, value, StringComparison.Ordinal)) return;
                m_UnitOfMeasure = value;
                OnPropertyChanged(nameof(UnitOfMeasure));
            }
        }

        public DateTime? LastReceiptDate
        {
            get => m_LastReceiptDate;
            set
            {
                if (Nullable.Equals(m_LastReceiptDate, value)) return;
                m_LastReceiptDate = value;
                OnPropertyChanged(nameof(LastReceiptDate));
            }
        }

        public decimal QuantityOrdered
        {
            get => m_QuantityOrdered;
            set
            {
                // Decimal equality ignores scale. Setting 1.00 after 1.0 counts as equal, so the
                // field keeps 1.0 and no notification is raised. QuantityReceived below behaves
                // the same way.
                if (m_QuantityOrdered == value) return;
                m_QuantityOrdered = value;
                OnPropertyChanged(nameof(QuantityOrdered));
            }
        }

        public decimal QuantityReceived
        {
            get => m_QuantityReceived;
            set
            {
                if (m_QuantityReceived == value) return;
                m_QuantityReceived = value;
                OnPropertyChanged(nameof(QuantityReceived));
            }
        }

        /// <summary>
        /// Navigation back to the parent order through PurchaseOrderId; neither mapping method sets
        /// it.
        /// </summary>
        [ForeignKey(nameof(PurchaseOrderId))]
        public PurchaseOrder PurchaseOrder
        {
            get => m_PurchaseOrder;
            set
            {
                if (Equals(m_PurchaseOrder, value)) return;
                m_PurchaseOrder = value;
                OnPropertyChanged(nameof(PurchaseOrder));
            }
        }

        /// <summary>
        /// PurchaseOrder.MapFromDto passes its own DTO Id here, so every item points at the order
        /// it arrived with. A null item DTO yields a null entry in the resulting list instead of an
        /// exception.
        /// </summary>
        public static PurchaseOrderItem MapFromDto(EvveRelDTO.PurchaseOrderItem purchaseOrderItemDto, Guid purchaseOrderId)
        {
            if (purchaseOrderItemDto == null) return null;

            return new PurchaseOrderItem
            {
                PurchaseOrderId = purchaseOrderId,
                LineNumber = purchaseOrderItemDto.LineNumber,
                ItemCode = purchaseOrderItemDto.ItemCode,
                ItemDescription = purchaseOrderItemDto.ItemDescription,
                UnitOfMeasure = purchaseOrderItemDto.UnitOfMeasure,
                LastReceiptDate = purchaseOrderItemDto.LastReceiptDate,
                QuantityOrdered = purchaseOrderItemDto.QuantityOrdered,
                QuantityReceived = purchaseOrderItemDto.QuantityReceived
            };
        }

        /// <summary>
        /// Reads fields without a null check, so a null item throws. PurchaseOrderId is not part of
        /// the output, and LastReceiptDate stays null when it is unset.
        /// </summary>
        public static EvveRelDTO.PurchaseOrderItem MapToDto(PurchaseOrderItem purchaseOrderItem)
        {
            return new EvveRelDTO.PurchaseOrderItem
            {
                LineNumber = purchaseOrderItem.LineNumber,
                ItemCode = purchaseOrderItem.ItemCode,
                ItemDescription = purchaseOrderItem.ItemDescription,
                UnitOfMeasure = purchaseOrderItem.UnitOfMeasure,
                LastReceiptDate = purchaseOrderItem.LastReceiptDate,
                QuantityOrdered = purchaseOrderItem.QuantityOrdered,
                QuantityReceived = purchaseOrderItem.QuantityReceived
            };
        }
    }
}

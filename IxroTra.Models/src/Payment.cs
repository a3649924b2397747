/*
 * Keeps a payment requested for a work order, with its amount, currency, status and link, and
 * carries it between the local table and the EvveRelDTO payment. MapFromDto also fills the
 * base-class sync fields: the deleted flag, both modification times and the last sync error.
 * MapToDto sends back only the deleted flag and LastModified, so the server time and the sync
 * errors are not sent. Every setter goes through the base class's SetProperty.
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
    /// A payment requested for a work order and its status, one per company, work order and
    /// transaction.
    /// </summary>
    [Table(nameof(Payment))]
    public class Payment : ModelBase
    {
        private Guid _id;
        private string _companyCode;
        private string _workOrderCode;
        private string _transactionId;
        /// <summary>
        /// Copied both ways and not used otherwise in this class.
        /// </summary>
        private string _technicianCode;
        private string _currency;
        /// <summary>
        /// Stored as a double and copied unchanged both ways; no rounding or currency handling
        /// happens here.
        /// </summary>
        private double _netAmount;
        private string _description;
        private string _customerId;
        /// <summary>
        /// Free text as received; this class checks no status values.
        /// </summary>
        private string _paymentStatus;
        private string _paymentLink;
        /// <summary>
        /// A string, not a bool, copied as is in both directions.
        /// </summary>
        private string _woStatusUpdated;

        /// <summary>
        /// A Guid key taken from the DTO on the way in, so the same payment keeps one Id on both
        /// sides.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        public string WorkOrderCode
        {
            get => _workOrderCode;
            set => SetProperty(ref _workOrderCode, value);
        }

        /// <summary>
        /// Not the key; Id is. This class declares no uniqueness on company, work order and
        /// transaction.
        /// </summary>
        public string TransactionId
        {
            get => _transactionId;
            set => SetProperty(ref _transactionId, value);
        }

        public string TechnicianCode
        {
            get => _technicianCode;
            set => SetProperty(ref _technicianCode, value);
        }

        public string Currency
        {
            get => _currency;
            set => SetProperty(ref _currency, value);
        }

        public double NetAmount
        {
            get => _netAmount;
            set => SetProperty(ref _netAmount, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string CustomerId
        {
            get => _customerId;
            set => SetProperty(ref _customerId, value);
        }

        public string PaymentStatus
        {
            get => _paymentStatus;
            set => SetProperty(ref _paymentStatus, value);
        }

        public string PaymentLink
        {
            get => _paymentLink;
            set => SetProperty(ref _paymentLink, value);
        }

        public string WoStatusUpdated
        {
            get => _woStatusUpdated;
            set => SetProperty(ref _woStatusUpdated, value);
        }

        /// <summary>
        /// LastModified and ServerLastModified both take the DTO's LastModified, so right after
        /// mapping the two hold the same server time. IsDeleted comes from the DTO's Deleted.
        /// </summary>
        public static Payment MapFromDto(Dto.Payment paymentDto)
            => new Payment
            {
                Id = paymentDto.Id,
                CompanyCode = paymentDto.CompanyCode,
                WorkOrderCode = paymentDto.WorkOrderCode,
                TransactionId = paymentDto.TransactionId,
                TechnicianCode = paymentDto.TechnicianCode,
                Currency = paymentDto.Currency,
                NetAmount = paymentDto.NetAmount,
                Description = paymentDto.Description,
                CustomerId = paymentDto.CustomerId,
                PaymentStatus = paymentDto.PaymentStatus,
                PaymentLink = paymentDto.PaymentLink,
                WoStatusUpdated = paymentDto.WoStatusUpdated,
                IsDeleted = paymentDto.Deleted,
                LastModified = paymentDto.LastModified,
                ServerLastModified = paymentDto.LastModified,
                SyncErrorCode = paymentDto.SyncErrorCode,
                SyncErrorMessage = paymentDto.SyncErrorMessage
            };

        /// <summary>
        /// ServerLastModified, SyncErrorCode and SyncErrorMessage are not sent; Deleted carries
        /// IsDeleted.
        /// </summary>
        public static Dto.Payment MapToDto(Payment payment)
            => new Dto.Payment
            {
                Id = payment.Id,
                CompanyCode = payment.CompanyCode,
                WorkOrderCode = payment.WorkOrderCode,
                TransactionId = payment.TransactionId,
                TechnicianCode = payment.TechnicianCode,
                Currency = payment.Currency,
                NetAmount = payment.NetAmount,
                Description = payment.Description,
                CustomerId = payment.CustomerId,
                PaymentStatus = payment.PaymentStatus,
                PaymentLink = payment.PaymentLink,
                WoStatusUpdated = payment.WoStatusUpdated,
                Deleted = payment.IsDeleted,
                LastModified = payment.LastModified
            };
    }
}

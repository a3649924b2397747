/*
 * Holds the billing summary of one work order and maps it to and from the EvveRelDTO billing
 * header, sending each element of its detail and tax lists through BillingDetail and BillingTax.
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
    /// Billing summary of one work order (the amounts shown for signing and payment), keyed by
    /// WorkOrderId.
    /// </summary>
    [Table(nameof(BillingHeader))]
    public class BillingHeader : ModelBase
    {
        private Guid _workOrderId;
        private List<BillingDetail> _billingDetails;
        private List<BillingTax> _taxes;

        /// <summary>
        /// The work order's id is the whole key, so there is at most one header per work order, and
        /// RepositoryMerge, given no find query, matches headers by it.
        /// </summary>
        [Key]
        public Guid WorkOrderId
        {
            get => _workOrderId;
            set => SetProperty(ref _workOrderId, value);
        }

        /// <summary>
        /// Lists of plain classes rather than entities; each mapper builds new elements, so no line
        /// object is shared between the model and the DTO.
        /// </summary>
        public List<BillingDetail> BillingDetails
        {
            get => _billingDetails;
            set => SetProperty(ref _billingDetails, value);
        }

        public List<BillingTax> Taxes
        {
            get => _taxes;
            set => SetProperty(ref _taxes, value);
        }

        /// <summary>
        /// Null lists on the DTO stay null.
        /// </summary>
        public static BillingHeader MapFromDto(Dto.BillingHeader billingHeaderDto)
            => new BillingHeader
            {
                WorkOrderId = billingHeaderDto.WorkOrderId,
                BillingDetails = billingHeaderDto.BillingDetails?.Select(BillingDetail.MapFromDto).ToList(),
                Taxes = billingHeaderDto.Taxes?.Select(BillingTax.MapFromDto).ToList()
            };

        /// <summary>
        /// Mirrors MapFromDto: a null list stays null and an empty list becomes a new empty list.
        /// </summary>
        public static Dto.BillingHeader MapToDto(BillingHeader billingHeader)
            => new Dto.BillingHeader
            {
                WorkOrderId = billingHeader.WorkOrderId,
                BillingDetails = billingHeader.BillingDetails?.Select(BillingDetail.MapToDto).ToList(),
                Taxes = billingHeader.Taxes?.Select(BillingTax.MapToDto).ToList()
            };
    }
}

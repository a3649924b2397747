/*
 * Holds one billing code row and maps it to and from the EvveRelDTO billing code; each property
 * writes its private field through SetProperty.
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
    /// A labor billing (rate) code, keyed by RateCode.
    /// </summary>
    [Table(nameof(BillingCode))]
    public class BillingCode : OfflineModelBase
    {
        private string _rateCode;
        private string _companyCode;
        private string _rateDescription;

        /// <summary>
        /// RateCode is the only key, so RepositoryMerge, when given no find query, matches a pulled
        /// code to a local one by this value alone.
        /// </summary>
        [Key]
        public string RateCode
        {
            get => _rateCode;
            set => SetProperty(ref _rateCode, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        public string RateDescription
        {
            get => _rateDescription;
            set => SetProperty(ref _rateDescription, value);
        }

        /// <summary>
        /// Copies only the three columns: IsDeleted, LastModified and the sync error fields of the
        /// base class are left as a new instance has them, unlike the Assignment and FormTemplate
        /// mappers.
        /// </summary>
        public static BillingCode MapFromDto(Dto.BillingCode billingCodeDto)
            => new BillingCode
            {
                RateCode = billingCodeDto.RateCode,
                CompanyCode = billingCodeDto.CompanyCode,
                RateDescription = billingCodeDto.RateDescription
            };

        public static Dto.BillingCode MapToDto(BillingCode billingCode)
            => new Dto.BillingCode
            {
                RateCode = billingCode.RateCode,
                CompanyCode = billingCode.CompanyCode,
                RateDescription = billingCode.RateDescription
            };
    }
}

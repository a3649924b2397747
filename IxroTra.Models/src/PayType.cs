/*
 * Stores a pay type with its company, description and two selectability flags, and converts it
 * field for field to and from the EvveRelDTO pay type. All five values travel both ways unchanged,
 * so a round trip through MapToDto and MapFromDto gives back equal values. Every setter goes
 * through the base class's SetProperty.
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
    /// A pay type for time entries, keyed by PayTypeCode; the flags tell whether it may be used on
    /// work order time and on other time.
    /// </summary>
    [Table(nameof(PayType))]
    public class PayType : OfflineModelBase
    {
        private string _payTypeCode;
        private string _companyCode;
        private string _payTypeDescription;
        private bool _woTimeSelectable;
        private bool _nonWoTimeSelectable;

        [Key]
        public string PayTypeCode
        {
            get => _payTypeCode;
            set => SetProperty(ref _payTypeCode, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        public string PayTypeDescription
        {
            get => _payTypeDescription;
            set => SetProperty(ref _payTypeDescription, value);
        }

        /// <summary>
        /// True when this pay type may be picked for time booked on a work order; it is independent
        /// of NonWoTimeSelectable, so both, one or neither may be set.
        /// </summary>
        public bool WoTimeSelectable
        {
            get => _woTimeSelectable;
            set => SetProperty(ref _woTimeSelectable, value);
        }

        public bool NonWoTimeSelectable
        {
            get => _nonWoTimeSelectable;
            set => SetProperty(ref _nonWoTimeSelectable, value);
        }

        /// <summary>
        /// No null check: a null DTO throws when its first field is read.
        /// </summary>
        public static PayType MapFromDto(Dto.PayType payTypeDto)
            => new PayType
            {
                PayTypeCode = payTypeDto.PayTypeCode,
                CompanyCode = payTypeDto.CompanyCode,
                PayTypeDescription = payTypeDto.PayTypeDescription,
                WoTimeSelectable = payTypeDto.WoTimeSelectable,
                NonWoTimeSelectable = payTypeDto.NonWoTimeSelectable
            };

        /// <summary>
        /// Base-class fields are not sent; only the five pay type values are.
        /// </summary>
        public static Dto.PayType MapToDto(PayType payType)
            => new Dto.PayType
            {
                PayTypeCode = payType.PayTypeCode,
                CompanyCode = payType.CompanyCode,
                PayTypeDescription = payType.PayTypeDescription,
                WoTimeSelectable = payType.WoTimeSelectable,
                NonWoTimeSelectable = payType.NonWoTimeSelectable
            };
    }
}

/*
 * Stores one payroll time record already entered for the technician, keyed by SystemId, and
 * converts it to and from the EvveRelDTO pre time card. PayType holds only the code. PayTypeDetail
 * can carry the matching PayType object, but it is not stored and neither mapper fills it, so the
 * caller has to look it up and assign it. Every setter goes through the base class's SetProperty.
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
    /// Time already entered in payroll for the technician, keyed by SystemId.
    /// </summary>
    [Table(nameof(PreTimeCard))]
    public class PreTimeCard : OfflineModelBase
    {
        private string _systemId;
        private string _companyCode;
        private string _workOrderCode;
        private string _jobCode;
        /// <summary>
        /// Nullable, so a record may have no work date; null passes through both mappers unchanged.
        /// </summary>
        private DateTime? _workDate;
        private string _payType;
        /// <summary>
        /// Decimal hours such as 7.5, copied without rounding.
        /// </summary>
        private decimal _hours;
        private string _memo;
        private PayType _payTypeDetail;

        [Key]
        public string SystemId
        {
            get => _systemId;
            set => SetProperty(ref _systemId, value);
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
        /// Filled from the DTO along with WorkOrderCode; this class does not require either one to
        /// be set.
        /// </summary>
        public string JobCode
        {
            get => _jobCode;
            set => SetProperty(ref _jobCode, value);
        }

        public DateTime? WorkDate
        {
            get => _workDate;
            set => SetProperty(ref _workDate, value);
        }

        /// <summary>
        /// A pay type code, not a PayType object; the code is what is stored and sent.
        /// </summary>
        public string PayType
        {
            get => _payType;
            set => SetProperty(ref _payType, value);
        }

        public decimal Hours
        {
            get => _hours;
            set => SetProperty(ref _hours, value);
        }

        public string Memo
        {
            get => _memo;
            set => SetProperty(ref _memo, value);
        }

        /// <summary>
        /// Not stored; the pay type named by PayType, when the company has it.
        /// </summary>
        [NotMapped]
        public PayType PayTypeDetail
        {
            get => _payTypeDetail;
            set => SetProperty(ref _payTypeDetail, value);
        }

        /// <summary>
        /// Leaves PayTypeDetail null and sets no base-class sync fields.
        /// </summary>
        public static PreTimeCard MapFromDto(Dto.PreTimeCard preTimeCardDto)
            => new PreTimeCard
            {
                SystemId = preTimeCardDto.SystemId,
                CompanyCode = preTimeCardDto.CompanyCode,
                WorkOrderCode = preTimeCardDto.WorkOrderCode,
                JobCode = preTimeCardDto.JobCode,
                WorkDate = preTimeCardDto.WorkDate,
                PayType = preTimeCardDto.PayType,
                Hours = preTimeCardDto.Hours,
                Memo = preTimeCardDto.Memo
            };

        /// <summary>
        /// Sends only the code in PayType; PayTypeDetail is not part of the DTO.
        /// </summary>
        public static Dto.PreTimeCard MapToDto(PreTimeCard preTimeCard)
            => new Dto.PreTimeCard
            {
                SystemId = preTimeCard.SystemId,
                CompanyCode = preTimeCard.CompanyCode,
                WorkOrderCode = preTimeCard.WorkOrderCode,
                JobCode = preTimeCard.JobCode,
                WorkDate = preTimeCard.WorkDate,
                PayType = preTimeCard.PayType,
                Hours = preTimeCard.Hours,
                Memo = preTimeCard.Memo
            };
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// A phase and cost type of a job, keyed by CostTypeCode, PhaseCode and JobCode. Labor,
    /// materials and other charges of job work orders are booked against one.
    /// </summary>
    [Table(nameof(Phase))]
    public class Phase : OfflineModelBase
    {
        private string _phaseCode;
        private string _costTypeCode;
        private string _jobCode;
        private string _companyCode;
        private string _description;
        private string _status;
        private decimal _wageRateLevel;
        private string _costTypeDescription;
        private bool _isLookup;

        public string PhaseCode
        {
            get => _phaseCode;
            set => SetProperty(ref _phaseCode, value);
        }

        public string CostTypeCode
        {
            get => _costTypeCode;
            set => SetProperty(ref _costTypeCode, value);
        }

        public string JobCode
        {
            get => _jobCode;
            set => SetProperty(ref _jobCode, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public decimal WageRateLevel
        {
            get => _wageRateLevel;
            set => SetProperty(ref _wageRateLevel, value);
        }

        public string CostTypeDescription
        {
            get => _costTypeDescription;
            set => SetProperty(ref _costTypeDescription, value);
        }

        public bool IsLookup
        {
            get => _isLookup;
            set => SetProperty(ref _isLookup, value);
        }

        /// <summary>
        /// Not stored; the cost type code under the name navigation parameters use.
        /// </summary>
        [NotMapped]
        public string CostType => CostTypeCode;

        /// <summary>
        /// The DTO carries no job, so the caller passes the job the phase belongs to.
        /// </summary>
        public static Phase MapFromDto(Dto.Phase phaseDto, string jobCode, bool isLookup = false)
            => new Phase
            {
                PhaseCode = phaseDto.PhaseCode,
                CostTypeCode = phaseDto.CostTypeCode,
                JobCode = jobCode,
                Description = phaseDto.Description,
                Status = phaseDto.Status,
                WageRateLevel = phaseDto.WageRateLevel,
                CostTypeDescription = phaseDto.CostTypeDescription,
                IsLookup = isLookup
            };

        /// <summary>
        /// Maps all phases of one job; a null list gives an empty one.
        /// </summary>
        public static List<Phase> MapFromDto(List<Dto.Phase> phaseDtos, string jobCode, bool isLookup = false)
            => phaseDtos?.Select(p => MapFromDto(p, jobCode, isLookup)).ToList() ?? new List<Phase>();

        public static Dto.Phase MapToDto(Phase phase)
            => new Dto.Phase
            {
                PhaseCode = phase.PhaseCode,
                CostTypeCode = phase.CostTypeCode,
                Description = phase.Description,
                Status = phase.Status,
                WageRateLevel = phase.WageRateLevel,
                CostTypeDescription = phase.CostTypeDescription
            };
    }
}

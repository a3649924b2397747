using System;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// A service contract held by a site, keyed by contract code and site code; a work order can
    /// name one, and a contract picked for site equipment becomes a ServiceContract row.
    /// </summary>
    [Table(nameof(SiteServiceContract))]
    public class SiteServiceContract : ISyncableModel
    {
        public string ServiceContractCode { get; set; }
        public string ServiceContractSiteCode { get; set; }
        public string ServiceContractDescription { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string ContractTypeDescription { get; set; }
        public bool IsLookup { get; set; }

        /// <summary>
        /// Contracts pulled from the lookup (OData) list are flagged IsLookup. A null DTO gives null.
        /// </summary>
        public static SiteServiceContract MapFromDto(Dto.ServiceContract serviceContractDto, bool isFromOdata = false)
        {
            if (serviceContractDto == null) return null;

            return new SiteServiceContract
            {
                ServiceContractCode = serviceContractDto.ServiceContractCode,
                ServiceContractSiteCode = serviceContractDto.SiteCode,
                ServiceContractDescription = serviceContractDto.ServiceContractDescription,
                BeginDate = serviceContractDto.BeginDate,
                EndDate = serviceContractDto.EndDate,
                ContractTypeDescription = serviceContractDto.ServiceContractTypeDescription,
                IsLookup = isFromOdata
            };
        }

        public static Dto.ServiceContract MapToDto(SiteServiceContract siteServiceContract)
            => new Dto.ServiceContract
            {
                ServiceContractCode = siteServiceContract.ServiceContractCode,
                SiteCode = siteServiceContract.ServiceContractSiteCode,
                ServiceContractDescription = siteServiceContract.ServiceContractDescription,
                BeginDate = siteServiceContract.BeginDate,
                EndDate = siteServiceContract.EndDate,
                ServiceContractTypeDescription = siteServiceContract.ContractTypeDescription
            };

        /// <summary>
        /// Copies this contract onto the given equipment as one of its ServiceContract rows.
        /// </summary>
        public ServiceContract MapToSiteEquipment(SiteEquipment siteEquipment)
            => new ServiceContract
            {
                ServiceContractCode = ServiceContractCode,
                ServiceContractDescription = ServiceContractDescription,
                BeginDate = BeginDate,
                EndDate = EndDate,
                ContractTypeDescription = ContractTypeDescription,
                SiteEquipmentId = siteEquipment.Id,
                SiteEquipment = siteEquipment
            };
    }
}

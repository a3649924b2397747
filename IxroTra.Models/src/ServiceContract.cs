/*
 * Holds a service contract linked to a piece of site equipment and maps it to and from the service
 * DTO. Its plain auto-properties raise no change notifications.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table(nameof(ServiceContract))]
    public class ServiceContract
    {
        public string ServiceContractCode { get; set; }

        public string ServiceContractDescription { get; set; }

        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string ContractTypeDescription { get; set; }

        public Guid SiteEquipmentId { get; set; }

        [ForeignKey(nameof(SiteEquipmentId))]
        public SiteEquipment SiteEquipment { get; set; }

        /// <summary>
        /// The owning equipment id comes from the caller, and the DTO's
        /// ServiceContractTypeDescription is stored as ContractTypeDescription.
        /// </summary>
        public static ServiceContract MapFromDto(EvveRelDTO.ServiceContract serviceContractDto,
            Guid siteEquipmentId) =>
            new ServiceContract
            {
                ServiceContractCode = serviceContractDto.ServiceContractCode,
                ServiceContractDescription = serviceContractDto.ServiceContractDescription,
                BeginDate = serviceContractDto.BeginDate,
                EndDate = serviceContractDto.EndDate,
                SiteEquipmentId = siteEquipmentId,
                ContractTypeDescription = serviceContractDto.ServiceContractTypeDescription
            };

        /// <summary>
        /// The argument is a local ServiceContract. SiteEquipmentId and SiteEquipment are not
        /// copied, the type description is renamed back to ServiceContractTypeDescription, and a
        /// null argument throws.
        /// </summary>
        public static EvveRelDTO.ServiceContract MapToDto(ServiceContract serviceContractDto) =>
            new EvveRelDTO.ServiceContract
            {
                ServiceContractCode = serviceContractDto.ServiceContractCode,
                ServiceContractDescription = serviceContractDto.ServiceContractDescription,
                BeginDate = serviceContractDto.BeginDate,
                EndDate = serviceContractDto.EndDate,
                ServiceContractTypeDescription = serviceContractDto.ContractTypeDescription
            };
    }
}

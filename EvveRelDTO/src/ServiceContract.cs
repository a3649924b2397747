/*
 * Describes a service contract for a site: its code, description, type description and an optional
 * begin and end date.
 */
using System;

namespace EvveRelDTO
{
    public class ServiceContract
    {
        public string ServiceContractCode { get; set; }
        public string ServiceContractDescription { get; set; }
        /// <summary>
        /// Nullable, so either date can be left empty.
        /// </summary>
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string ServiceContractTypeDescription { get; set; }
        public string SiteCode { get; set; }
    }
}

/*
 * Summarizes a past work order: company and order codes, status flag and Status object, site,
 * summary note, last worked time and the technicians listed on it.
 */
using System.Text.Json;

namespace EvveRelDTO
{
    public class HistoryWorkOrder : BaseDto
    {
        public string CompanyCode { get; set; }
        public string WorkOrderCode { get; set; }
        public string StatusFlag { get; set; }
        public Status Status { get; set; }
        public string SiteId { get; set; }
        public string SummaryNote { get; set; }
        public DateTime? LastWorked { get; set; }
        public List<Technician> Technicians { get; set; }
    }
}

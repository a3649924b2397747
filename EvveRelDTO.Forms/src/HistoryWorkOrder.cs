/*
 * A past work order in summary form: codes, status flag and Status object, site id, summary note,
 * nullable last-worked time and the technicians involved.
 */
using System.Collections.Generic;
using System;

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

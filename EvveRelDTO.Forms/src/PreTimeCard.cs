/*
 * A flat time entry with company, system, work order and job codes, nullable work date, pay type,
 * hours and memo.
 */
using System;

namespace EvveRelDTO
{
    public class PreTimeCard
    {
        public string CompanyCode { get; set; }
        public string SystemId { get; set; }
        public string WorkOrderCode { get; set; }
        public string JobCode { get; set; }
        public DateTime? WorkDate { get; set; }
        public string PayType { get; set; }
        public decimal Hours { get; set; }
        public string Memo { get; set; }
    }
}

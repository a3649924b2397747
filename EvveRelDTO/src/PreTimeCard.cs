/*
 * One pre-entry time card line for a work order or job on a date, with pay type, hours and memo.
 */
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
        /// <summary>
        /// The 0.0M initializer equals decimal's default, so Hours starts at zero either way.
        /// </summary>
        public decimal Hours { get; set; } = 0.0M;
        public string Memo { get; set; }
    }
}

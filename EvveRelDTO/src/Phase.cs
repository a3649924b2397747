/*
 * One job phase with its cost type code and description, status and wage rate level; JobPhases
 * groups these by job.
 */
namespace EvveRelDTO
{
    public class Phase
    {
        public string PhaseCode { get; set; }
        public string CostTypeCode { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public decimal WageRateLevel { get; set; }
        public string CostTypeDescription { get; set; }
    }
}

/*
 * A task definition with code, description, notes, decimal price and flat-rate flag; WorkOrderTask
 * references one.
 */
namespace EvveRelDTO
{
    public class TaskItem : BaseDto
    {
        public string CompanyCode { get; set; }
        public string TaskCode { get; set; }
        public string TaskDescription { get; set; }
        public string TaskNotes { get; set; }
        public decimal TaskPrice { get; set; }
        public bool IsFlatRate { get; set; }
    }
}

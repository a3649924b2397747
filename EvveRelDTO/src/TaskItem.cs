/*
 * A task with code, description, notes and price, and a flag for whether that price is a flat
 * rate.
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

/*
 * Carries one scheduled assignment of a technician, with projected hours and done and save flags;
 * it inherits Id, the deletion flag and the sync error fields from BaseDto.
 */
using System;

namespace EvveRelDTO
{
    public class Assignment : BaseDto
    {
        public DateTimeOffset ScheduledDateTime { get; set; }
        public bool Done { get; set; }
        public bool SaveRecord { get; set; }
        public Technician Technician { get; set; }
        public decimal ProjectedHours { get; set; }
        public bool ScheduleTimeEmpty { get; set; }
    }
}

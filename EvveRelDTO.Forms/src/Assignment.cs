/*
 * Carries one technician assignment with a scheduled time and projected hours, inheriting identity
 * and sync state from BaseDto.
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

using System;
using IxroTra.Models.Enums;

namespace IxroTra.Models
{
    /// <summary>
    /// A date filter on the assignment list: its type and the chosen from and to dates.
    /// </summary>
    public class DateFilter
    {
        public DateFilterType FilterType { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }
}

/*
 * Wraps one TimeKeepingCard for a payroll detail row; Type is copied once at construction and is
 * not kept in step with the card.
 */
using IxroTra.Modules.Timekeeping.Models;

namespace IxroTra.Modules.Timekeeping.ViewModels
{
    public class PayrollDetailItemCellViewModel
    {
        public TimeKeepingCard TimekeepingCard { get; set; }
        public TimekeepingType Type { get; set; }

        public PayrollDetailItemCellViewModel(TimeKeepingCard timekeepingCard)
        {
            TimekeepingCard = timekeepingCard;
            Type = TimekeepingCard.TimekeepingType;
        }
    }
}

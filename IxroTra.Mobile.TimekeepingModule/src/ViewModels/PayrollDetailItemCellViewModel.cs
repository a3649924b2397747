/*
 * Wraps a timekeeping card for a payroll detail cell and copies the card's timekeeping type into
 * its own settable property.
 */
namespace IxroTra.Mobile.TimekeepingModule.ViewModels
{
    using IxroTra.Mobile.TimekeepingModule.Models;

    public class PayrollDetailItemCellViewModel
    {
        public TimekeepingCard TimekeepingCard { get; set; }

        public TimekeepingType Type { get; set; }

        public PayrollDetailItemCellViewModel(TimekeepingCard timekeepingCard)
        {
            this.TimekeepingCard = timekeepingCard;
            // A null card throws here. Later changes to the card's type do not update Type.
            this.Type = this.TimekeepingCard.TimekeepingType;
        }
    }
}

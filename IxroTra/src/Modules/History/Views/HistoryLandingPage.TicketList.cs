/*
 * Builds the ticket history page from its view model, then sets up the ticket list's threshold and
 * tap command.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.History.Views
{
    public partial class HistoryLandingPage : BasePage
    {
        public HistoryLandingPage(History.ViewModels.HistoryLandingPageViewModel vm) : base(vm)
        {
            // This must run first so rvMyTickets exists before its properties are set below.
            InitializeComponent();

            rvMyTickets.Threshold = 100;


            rvMyTickets.TapCommand = new Command<object>((context) =>
            {
                // Using as means a tapped item that is not a TicketModel gives null.
                var ticket = context as IxroTra.Models.Ticket.TicketModel;

                if (vm.TicketTypeTab == IxroTraConstant.AcceptedTickets)
                {
                    if (ticket != null)
                        return;
                }
            });
        }
    }
}

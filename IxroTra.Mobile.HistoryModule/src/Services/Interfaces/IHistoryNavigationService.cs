/*
 * Declares the history module's navigation contract. It adds two pushes to team navigation: one
 * for the history detail page and one for a named module page keyed by a work order identifier.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using Prism.Navigation;
using System.Threading.Tasks;

namespace IxroTra.Mobile.HistoryModule.Services.Interfaces
{
    public interface IHistoryNavigationService : ITeamNavigationService
    {
        Task PushHistoryDetailPage(INavigationParameters navigationParameters = null);

        Task PushModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);
    }
}

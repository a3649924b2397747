/*
 * Extends the team navigation contract with a push to the site equipment selection page, which
 * takes optional navigation parameters.
 */
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Threading.Tasks;

namespace IxroTra.Mobile.TaskModule.Services.Interfaces
{
    public interface ITaskNavigationService : ITeamNavigationService
    {
        Task PushSiteEquipmentSelectionPage(INavigationParameters navigationParameters = null);
    }
}

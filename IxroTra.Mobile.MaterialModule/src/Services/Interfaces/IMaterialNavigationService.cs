/*
 * Declares the material module's navigation contract: the team navigation operations plus a push
 * to the warehouse items page.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.MaterialModule.Services.Interfaces
{
    public interface IMaterialNavigationService:ITeamNavigationService
    {
        Task PushWarehouseItemsPage(INavigationParameters navigationParameters = null);
    }
}

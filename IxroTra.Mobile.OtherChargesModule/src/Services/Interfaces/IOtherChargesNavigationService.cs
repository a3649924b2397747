/*
 * Declares the other-charges module's navigation contract, adding one page push to the shared team
 * navigation service.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.OtherChargesModule.Services.Interfaces
{
    public interface IOtherChargesNavigationService : ITeamNavigationService
    {
		Task PushViewAndEditOtherChargePage(INavigationParameters navigationParameters = null);
    }
}

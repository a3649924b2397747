/*
 * Extends the team navigation contract with asynchronous timekeeping page transitions, each
 * returning a task callers can await.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.TimekeepingModule.Services.Interfaces
{
    public interface ITimekeepingNavigationService : ITeamNavigationService
    {
        Task PushPayrollDetailListPage(INavigationParameters parameters = null);
        /// <summary>
        /// Unlike the other two methods, parameters have no default here, so every caller must pass
        /// them.
        /// </summary>
        Task PushCreateNewTimeRecordPage(INavigationParameters parameters);
        Task RemoveCurrentPageAndPushAddLaborPage(EntityItemIdentifier entityItemIdentifier, INavigationParameters parameters = null);
    }
}

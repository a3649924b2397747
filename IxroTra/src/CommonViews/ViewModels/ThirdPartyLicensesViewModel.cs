/*
 * A view model with no members of its own besides a constructor that forwards every injected
 * service unchanged to BaseNavigationAwareViewModel, so all of its behaviour comes from that base
 * class, typed here on ITeamNavigationService. The injected services run from Prism navigation and
 * the event aggregator to the logger, settings, alerts and sync manager.
 */
using IxroTra.Commons.Interface.Logger;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;

namespace IxroTra.CommonViews.ViewModels
{
    public class ThirdPartyLicensesViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        public ThirdPartyLicensesViewModel(Prism.Navigation.INavigationService navigationService, ITeamNavigationService teamNavigationService, Prism.Events.IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel, ILogger logger,
            Commons.Interface.IAppSettingService appSettingService, Commons.Interface.IAlertPopupService alertPopupService, Commons.Interface.ISyncManager syncManager)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {

        }
    }
}

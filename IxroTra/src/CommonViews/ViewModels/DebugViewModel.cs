using IxroTra.Commons.Interface.Logger;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;

namespace IxroTra.CommonViews.ViewModels
{
    /// <summary>
    /// The debug page the About page opens after four taps on the version: the DebugMode setting,
    /// which the database context reads when it is next created (sensitive data in EF's log).
    /// </summary>
    public class DebugViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        public DebugViewModel(Prism.Navigation.INavigationService navigationService, ITeamNavigationService teamNavigationService, Prism.Events.IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel, ILogger logger,
            Commons.Interface.IAppSettingService appSettingService, Commons.Interface.IAlertPopupService alertPopupService, Commons.Interface.ISyncManager syncManager)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
        }

        public bool DebugMode
        {
            get => AppSettingService.DebugMode;
            set
            {
                AppSettingService.DebugMode = value;
                RaisePropertyChanged(nameof(DebugMode));
            }
        }
    }
}

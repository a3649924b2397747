/*
 * Abstract base for view models of single-record detail screens, passing every dependency
 * unchanged to BaseNavigationAwareViewModel and adding no behaviour of its own.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.Common.ViewModels
{
    /// <summary>
    /// For screens that are detail screens representing one record of data
    /// </summary>
    public abstract class DetailPageBaseViewModel<TNavigation> : BaseNavigationAwareViewModel<TNavigation> where TNavigation : class, ITeamNavigationService
    {
        /// <summary>
        /// Forwards all five services to the base constructor without storing anything here.
        /// </summary>
        public DetailPageBaseViewModel(INavigationService navigationService, TNavigation teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger)
        {
        }

        /// <summary>
        /// Only delegates to the base. Derived view models that override this should keep calling
        /// base so the shared navigation handling still runs.
        /// </summary>
        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
    }
}

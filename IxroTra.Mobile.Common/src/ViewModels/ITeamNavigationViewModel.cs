/*
 * Combines Prism navigation, app lifecycle, property change, event subscription and destruction
 * contracts, and exposes a settable Prism navigation service.
 */
using Prism.AppModel;
using Prism.Navigation;
using System.ComponentModel;

namespace IxroTra.Mobile.Common.ViewModels
{
	public interface ITeamNavigationViewModel : INavigationAware, IApplicationLifecycleAware, INotifyPropertyChanged, IEventSubscriber, IDestructible
	{
		INavigationService PrismNavigationService { get; set; }
	}
}

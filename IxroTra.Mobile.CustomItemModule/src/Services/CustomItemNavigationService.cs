/*
 * Provides the custom item module's navigation service by reusing the team navigation behaviour
 * unchanged; the constructor only forwards the event aggregator and platform service to the base.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.CustomItemModule.Services.Interfaces;

namespace IxroTra.Mobile.CustomItemModule.Services
{
    public class CustomItemNavigationService : TeamNavigationService, ICustomItemNavigationService
    {
        public CustomItemNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService) : base(eventAggregator, runtimePlatformService)
        {
        }
    }
}

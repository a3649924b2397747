/*
 * Extends the shared team navigation service with a route to the add-files list page. It reuses
 * the base class's navigation stack and Prism navigation service, built from the injected event
 * aggregator and platform service.
 */
using System;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;

namespace IxroTra.Mobile.DocsAndImagesModule.Services
{
    public class DocsImagesNavigationService : TeamNavigationService, IDocsImagesNavigationService
    {
        public DocsImagesNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService) : 
            base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushAddFilesPage(INavigationParameters parameters = null)
        {
            // The page is pushed onto the base stack before navigating, so the stack already holds
            // it while Prism shows the page.
            _navigationStack.Push(new NavigationStackItem("AddFilesListPage", parameters, false));
            // Parameters may be null when the caller supplies none; both flags are passed straight
            // to NavigateAsync.
            await PrismNavigationService.NavigateAsync("AddFilesListPage", parameters, true, true);
        }
    }
}

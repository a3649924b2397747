using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.NotesModule.Services.Interfaces;
using System.Threading.Tasks;

namespace IxroTra.Mobile.NotesModule.Services
{
    public class NotesNavigationService :
        TeamNavigationService,
        INotesNavigationService
        
    {
        public NotesNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService) : base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushWorkOrderNoteCategory(EntityItemIdentifier noteCategoryIdentifier, INavigationParameters additionalParameters = null)
        {
            // The identifier parameters go in first; any caller-supplied entries are then appended
            // to the same parameter set.
            var parameters = (new NavigationParameters()).AddEntityItemIdentifierParameters(noteCategoryIdentifier);
            if (additionalParameters != null)
            {
                foreach (var param in additionalParameters)
                {
                    parameters.Add(param.Key, param.Value);
                }
            }

            // The page and its parameters are recorded on the module's own navigation stack before
            // Prism navigates, so the stack already holds the page when navigation starts.
            _navigationStack.Push(new NavigationStackItem(NotesViews.NoteCategoryDetailPage, parameters, false));

            // The page name must match the constant in NotesViews and the same parameter set that
            // was recorded on the stack.
            await PrismNavigationService.NavigateAsync(NotesViews.NoteCategoryDetailPage, parameters, true, true);
        }
    }
}

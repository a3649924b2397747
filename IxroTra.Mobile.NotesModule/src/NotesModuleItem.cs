/*
 * Registers the notes feature as a hosted module in the work-item actions group. To open a detail
 * view, it hands the caller's Prism navigation service to the notes navigation service, then
 * pushes the work order note category for the given item.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.NotesModule.Services.Interfaces;


namespace IxroTra.Mobile.NotesModule
{
    public class NotesModuleItem : IHostedModuleItem
    {
        private readonly INotesNavigationService _notesNavigationService;

        public NotesModuleItem(
           INotesNavigationService notesNavigationService)
        {
            this._notesNavigationService = notesNavigationService;
        }

        public ModuleName ModuleName => ModuleName.Notes;
        public ModuleGrouping ModuleGroup => ModuleGrouping.WORK_ITEM_ACTIONS;


        public async Task NavigateToDetailView(EntityItemIdentifier itemIdentifier, INavigationService prismService, INavigationParameters additionalParameters = null)
        {
            // Set before the push so it is in place when PushWorkOrderNoteCategory runs. It
            // overwrites whatever service an earlier call left on the injected instance.
            this._notesNavigationService.PrismNavigationService = prismService;
            await _notesNavigationService.PushWorkOrderNoteCategory(itemIdentifier, additionalParameters);
        }

    }
}

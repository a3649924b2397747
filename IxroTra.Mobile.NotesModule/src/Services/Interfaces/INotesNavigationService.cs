/*
 * Declares the notes module's navigation contract: the shared team navigation operations plus one
 * call that opens a note category's detail page.
 */
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Threading.Tasks;

namespace IxroTra.Mobile.NotesModule.Services.Interfaces
{
    public interface INotesNavigationService : ITeamNavigationService
    {
        /// <summary>
        /// The identifier picks the category to show; any additional parameters are passed along
        /// with it.
        /// </summary>
        Task PushWorkOrderNoteCategory(EntityItemIdentifier noteCategoryIdentifier, INavigationParameters additionalParameters = null);
    }
}

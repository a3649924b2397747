/*
 * Extends the team navigation contract with a push to the add-files page, which takes optional
 * parameters.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Threading.Tasks;
using Prism.Navigation;

namespace IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces
{
    public interface IDocsImagesNavigationService : ITeamNavigationService
    {
        Task PushAddFilesPage(INavigationParameters parameters = null);
    }
}

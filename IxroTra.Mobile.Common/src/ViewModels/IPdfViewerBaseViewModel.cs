/*
 * Declares callbacks for opening a link, receiving annotations as a string, and toggling
 * annotation saving.
 */
namespace IxroTra.Mobile.Common.ViewModels
{
    public interface IPdfViewerBaseViewModel
    {
        void OpenLinkedDocument(string link);
        void GetAnnotations(string annots);
        void EnableSaveAnnotations(bool IsEnabled);
    }
}

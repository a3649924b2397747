/*
 * Holds the page-name constants used for navigation within the notes module.
 */
namespace IxroTra.Mobile.NotesModule.Services
{
    public struct NotesViews
    {
        public const string NoteCategoryDetailPage = "NoteCategoryDetailPage";
    }
}

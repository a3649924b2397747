/*
 * Holds the string key that identifies the add-files list page.
 */
namespace IxroTra.Mobile.DocsAndImagesModule
{
    public struct DocsImagesViews
    {
        public const string Addfiles = "AddFilesListPage";
    }
}

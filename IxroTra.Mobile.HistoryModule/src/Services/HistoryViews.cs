/*
 * Holds the route name used to push the history detail page.
 */
namespace IxroTra.Mobile.HistoryModule.Services
{
    public struct HistoryViews
    {
        public const string HistoryDetailPage = "HistoryDetailPage";
    }
}

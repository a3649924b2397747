/*
 * Page names used as navigation keys. WorkOrderDetail and AssignmentFilters append "Page" to their
 * nameof, so WorkOrderDetail equals "WorkOrderDetailPage". The other constants use nameof alone,
 * so each value is exactly its own constant name.
 */
namespace IxroTra.Mobile.WorkOrderModule.Services
{
#pragma warning disable SA1649 // File name should match first type name
    /// <summary>
    /// Holds only constants, so it is used through the type name and never needs an instance.
    /// </summary>
    public struct WorkOrderViews
#pragma warning restore SA1649 // File name should match first type name
    {
        public const string WorkOrderDetail = nameof(WorkOrderDetail) + "Page";
        public const string AssignmentFilters = nameof(AssignmentFilters) + "Page";
        public const string NotesListPage = nameof(NotesListPage);
        public const string WorkOrderAssignmentsPage = nameof(WorkOrderAssignmentsPage);
        public const string DocsImagesListPage = nameof(DocsImagesListPage);
        public const string SignatureLandingPage = nameof(SignatureLandingPage);
        public const string WorkOrderTypePage = nameof(WorkOrderTypePage);
        public const string SelectNewWOStatusPage = nameof(SelectNewWOStatusPage);
        public const string AddWorkOrderSummaryPage = nameof(AddWorkOrderSummaryPage);
        public const string SyncDownloadStatusDetailPage = nameof(SyncDownloadStatusDetailPage);
    }
}

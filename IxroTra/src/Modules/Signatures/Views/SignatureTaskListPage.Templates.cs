/*
 * Supplies the skeleton cell, task row and totals footer that the page's task list builds.
 */
using IxroTra.CustomControls;

namespace IxroTra.Modules.Signatures.Views;

// Templates of the lists InitializeComponent builds.
public partial class SignatureTaskListPage
{
    private object CreateSkeletonItem() => new SkeletonItemCell();

    /// <summary>
    /// The task row is built from the page's own signature task template.
    /// </summary>
    private object CreateTaskItem() => CreateSignatureTaskItemTemplate().CreateContent();

    private object CreateListFooter() => new SignatureTotalFooterView();
}

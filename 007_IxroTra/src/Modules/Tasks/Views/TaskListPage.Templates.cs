using IxroTra.CustomControls;
using IxroTra.Modules.Tasks.Views.CustomControl;

namespace IxroTra.Modules.Tasks.Views;

// Templates of the lists InitializeComponent builds.
public partial class TaskListPage
{
    private object LoadSkeletonItemTemplate() => new SkeletonItemCell();

    private object LoadGroupHeaderTemplate() => TemplateViews.GroupHeader();

    private object LoadTaskItemTemplate() => new TaskListItemCell()
        .WithPageCommand(TaskListItemCell.EditCommandProperty, this, "EditTaskCommand");
}

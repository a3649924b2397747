using IxroTra.CustomControls;
using IxroTra.Modules.Tasks.Views.CustomControl;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Tasks.Views;

// Templates of the lists InitializeComponent builds.
public partial class TaskListPage
{
    private object LoadSkeletonItemTemplate() => _skeletonItemTemplate?.CreateContent() ?? new SkeletonItemCell();

    private object LoadGroupHeaderTemplate() => TemplateViews.GroupHeader();

    private object LoadTaskItemTemplate()
    {
        var cell = new TaskListItemCell()
            .WithPageCommand(TaskListItemCell.HistoryNavigationProperty, this, "HistoryNavigation")
            .WithPageCommand(TaskListItemCell.CanMarkTaskDoneProperty, this, "CanMarkTaskDone")
            .WithPageCommand(TaskListItemCell.EditCommandProperty, this, "EditTaskCommand");
        cell.SetBinding(TaskListItemCell.ParentViewModelProperty, new Binding(nameof(BindingContext), source: this));
        return cell;
    }

    /// <summary>
    /// The automation ids of the task module the page's views take theirs from.
    /// </summary>
    public TaskAutomationIdsExtension AutomationIds
    {
        get => (TaskAutomationIdsExtension)GetValue(AutomationIdsProperty);
        set => SetValue(AutomationIdsProperty, value);
    }

    /// <summary>
    /// The page's own automation id follows the one its automation ids give for TaskListPage.
    /// </summary>
    private static void OnAutomationIdsSet(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is TaskListPage page && newValue is TaskAutomationIdsExtension automationIds)
        {
            automationIds.Text = nameof(TaskListPage);
            page.AutomationId = automationIds.ProvideValue(null) as string;
        }
    }
}

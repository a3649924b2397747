namespace IxroTra.Modules.Tasks.Views.CustomControl;

public partial class TaskListItemCell : ViewCell, IDisposable
{
}

namespace IxroTra.Modules.Tasks.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

public partial class TaskListPage : IxroTra.MVVM.Views.Base.BasePage
{
}

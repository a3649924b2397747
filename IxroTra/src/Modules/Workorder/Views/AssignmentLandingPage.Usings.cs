using Microsoft.Maui.Controls.Xaml;
using Prism.Navigation;
using IxroTra.MVVM.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.DataSource.Extensions;
using IxroTra.Modules.Workorder.Views;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentLandingPage : BasePage
{

}

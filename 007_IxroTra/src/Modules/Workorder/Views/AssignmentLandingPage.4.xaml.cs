using Microsoft.Maui.Controls.Xaml;
using Prism.Navigation;
using IxroTra.MVVM.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.MVVM.Views.Behaviors;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.DataSource.Extensions;
using static IxroTra.Contracts.Services.IApplicationApiService;
using AppVersionInfoModel = IxroTra.Models.Dtos.Sync.AppVersionInfoDto;
using IxroTra.Models.MobileDB.Models;
using SegmentedControl = Syncfusion.Maui.Buttons.SegmentedControl;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Models.Dtos.Workorders;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentLandingPage : BasePage
{

}

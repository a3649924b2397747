using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;
using Microsoft.Maui.Controls;
using IxroTra.Models;
using CommunityToolkit.Maui.Extensions;
using IxroTra.Modules.Modal.Views;
using IxroTra.Models.Requests;
using IxroTra.Extensions;
using IxroTra.Settings;
using Microsoft.Maui;
using IxroTra.Modules.TimeSheet.Views;
using IxroTra.Resources.Strings;
using IxroTra.Modules.Modal.ViewModels;
using Microsoft.Maui.Graphics;

namespace IxroTra.Modules.Workorder.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AssignmentLandingPage : BasePage
{
    #region Constructor

    #endregion Constructor
}

using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;
using Microsoft.Maui.Controls;
using IxroTra.Models;
using IxroTra.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace IxroTra.Modules.Workorder.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AssignmentLandingPage : BasePage
{
    #region Constructor

    #endregion Constructor
}

using Syncfusion.Maui.PullToRefresh;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Forms.ViewModels;
using Application = Microsoft.Maui.Controls.Application;
using CommunityToolkit.Maui.Core;

namespace IxroTra.Modules.Forms.Views;

public partial class FormsLandingPage : BasePage
{
  #region Lifecycle

  /// <summary>
  /// Initialize new instance of the <see cref="FormsLandingPage"/> class.
  /// </summary>
  /// <param name="navigationService">A <see cref="IFormNavigationService"/> instance.</param>
  /// <param name="dialogService">A <see cref="IFormDialogService"/> instance.</param>
  public FormsLandingPage(
    IFormNavigationService navigationService, 
    IFormDialogService dialogService)
    : base(navigationService, dialogService)
  {
    InitializeComponent();
    // The page builds its own view model from the same services it passes to the base page, so
    // anything bound in XAML reads from this instance rather than one resolved elsewhere.
    BindingContext = new FormsLandingViewModel(navigationService, dialogService);
  }

  #endregion
}

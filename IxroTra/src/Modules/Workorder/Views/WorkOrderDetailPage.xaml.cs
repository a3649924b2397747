using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.Views;

public partial class WorkOrderDetailPage : BasePage
{
    /// <summary>
    /// Code-behind builds the XAML and closes the clock slide menu on a tap outside it; other
    /// screen behavior lives in the view model.
    /// </summary>
    public WorkOrderDetailPage()
	{
		// Loads the XAML-declared controls; must run before any named element is touched.
		InitializeComponent();        
    }

    public WorkOrderDetailViewModel ViewModel => BindingContext as WorkOrderDetailViewModel;

    private void CloseSlideMenuEventHandler(object sender, EventArgs e)
    {
        if (ViewModel != null)
        {
            ViewModel.ShowSlideMenu = false;
            ViewModel.ClockInOutPopupClosed();
        }
    }
}

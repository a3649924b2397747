using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.Views;

public partial class WorkOrderDetailPage : BasePage
{
    /// <summary>
    /// Code-behind only builds the XAML; screen behavior lives outside this class.
    /// </summary>
    public WorkOrderDetailPage()
	{
		// Loads the XAML-declared controls; must run before any named element is touched.
		InitializeComponent();        
    }
}

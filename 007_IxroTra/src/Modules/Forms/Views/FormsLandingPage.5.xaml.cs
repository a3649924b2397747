using Microsoft.Maui.Layouts;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.PullToRefresh;

namespace IxroTra.Modules.Forms.Views;

public partial class FormsLandingPage : BasePage
{
	#region Constructor

	public FormsLandingPage()
	{
		// Builds the XAML tree, resolving the x:Reference names used by bindings.
		InitializeComponent();
	}

	#endregion
}

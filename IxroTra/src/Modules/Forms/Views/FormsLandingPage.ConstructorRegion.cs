using Microsoft.Maui.Layouts;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.PullToRefresh;

namespace IxroTra.Modules.Forms.Views;

public partial class FormsLandingPage : BasePage
{
	#region Constructor

	#endregion
}

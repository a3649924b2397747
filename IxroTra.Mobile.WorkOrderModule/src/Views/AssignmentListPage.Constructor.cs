using Unity;
using Prism.Navigation;
using IxroTra.Mobile.Common.Interfaces;
using IxroTra.Mobile.Common.ViewModels.Components;
using IxroTra.Mobile.Common.Views;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Mobile.WorkOrderModule.ViewModels.Properties;
using IxroTra.Mobile.WorkOrderModule.ViewModels.Utility.Interface;
using IxroTra.Mobile.WorkOrderModule.Views.Properties;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms.Xaml;
using XFormsControls = Syncfusion.ListView.XForms.Control;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AssignmentListPage : TelemetryMenuContainerPage
	{
		public AssignmentListPage()
		{
			// XAML controls are built first; their bindings take effect once BindingContext is
			// assigned below.
			InitializeComponent();

			// The view model comes from the Unity container, so its dependencies follow the
			// container's registrations.
			var vm = Container.Resolve<AssignmentListPageViewModel>();
			BindingContext = vm;
		}
	}
}

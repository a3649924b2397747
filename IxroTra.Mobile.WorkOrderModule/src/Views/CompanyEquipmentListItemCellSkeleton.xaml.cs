/*
 * Code-behind for a ContentView whose XAML is compiled at build time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CompanyEquipmentListItemCellSkeleton : ContentView
	{
		public CompanyEquipmentListItemCellSkeleton()
		{
			// Builds the view's children from its XAML; without this call the view stays empty.
			InitializeComponent();
		}
	}
}

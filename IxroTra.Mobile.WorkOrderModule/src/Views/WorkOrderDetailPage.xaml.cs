/*
 * Xamarin.Forms page built from compiled XAML, with no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WorkOrderDetailPage : ContentPage
	{
		public WorkOrderDetailPage()
		{
			// Creates the controls declared in XAML.
			InitializeComponent();
		}
	}
}

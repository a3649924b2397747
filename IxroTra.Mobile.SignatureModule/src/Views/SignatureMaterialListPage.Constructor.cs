/*
 * Sets the supplied view model as the page's binding context, logs a telemetry event for opening
 * the material list page, then builds the XAML-compiled layout.
 */
using Viewpoint.Mobile.Telemetry;
using Xamarin.Forms;
using Syncfusion.ListView.XForms;

using IxroTra.Mobile.SignatureModule.ViewModels;
using IxroTra.Models.AttributeManagement;

using Viewpoint.Mobile.Common.Views;
using Viewpoint.Mobile.Common.Models;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SignatureMaterialListPage : ContentPage
	{
		public SignatureMaterialListPage(SignatureMaterialListViewModel vm)
		{
			// Assigned before InitializeComponent, so the page's XAML bindings find the view model
			// as soon as they are created.
			BindingContext = vm;
			Telemetry.TrackEvent(PageEvents.OnMaterialListPage);

			InitializeComponent();
		}
	}
}

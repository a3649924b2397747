/*
 * Page whose constructor builds the content declared in its XAML markup.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class CompanyEquipmentLandingPage : BasePage
{
	public CompanyEquipmentLandingPage()
	{
		// Elements named in the markup stay unset until this runs.
		InitializeComponent();
	}
}

/*
 * Page constructor that builds the page's controls from XAML, then passes the "Additional
 * Contacts" title to InitializeAlsatoNavigationMetaData.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.PullToRefresh;


namespace IxroTra.Modules.Signatures.Views;

public partial class ViewAdditionalContactsPage : BasePage
{
	public ViewAdditionalContactsPage()
	{
		// Generated MAUI call that creates the XAML-declared controls.
		InitializeComponent();
		InitializeAlsatoNavigationMetaData("Additional Contacts");
	}
}

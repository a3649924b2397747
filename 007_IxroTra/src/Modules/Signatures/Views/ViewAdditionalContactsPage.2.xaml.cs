using IxroTra.MVVM.Views.Base;


namespace IxroTra.Modules.Signatures.Views;

public partial class ViewAdditionalContactsPage : BasePage
{
	/// <summary>
	/// Markup in the XAML file defines this page's layout and bindings.
	/// </summary>
	public ViewAdditionalContactsPage()
    {
        // Must run first so named XAML elements exist before use.
        InitializeComponent();
    }

}

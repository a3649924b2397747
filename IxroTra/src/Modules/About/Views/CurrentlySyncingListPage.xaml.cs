/*
 * Page code-behind whose constructor only loads its XAML-declared content.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.About.Views;

public partial class CurrentlySyncingListPage : BasePage
{
	public CurrentlySyncingListPage()
	{
		// Builds the controls declared in the paired XAML markup.
		InitializeComponent();
	}
}

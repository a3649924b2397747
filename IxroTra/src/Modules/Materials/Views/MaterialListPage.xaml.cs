/*
 * MAUI page code-behind whose XAML markup is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Materials.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MaterialListPage : BasePage
	{
		public MaterialListPage()
		{
			// Builds the controls declared in this page's XAML.
			InitializeComponent();
		}
	}
}

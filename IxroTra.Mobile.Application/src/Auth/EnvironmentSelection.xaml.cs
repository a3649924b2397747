/*
 * Code-behind for a Xamarin.Forms page that forwards data-center list taps to the bound view
 * model's command, then clears the list's selection.
 */
using IxroTra.Mobile.Common.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Application.Auth
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EnvironmentSelection : ContentPage
	{
		public EnvironmentSelection()
		{
			InitializeComponent ();
		}

		void DataCenterListViewOnItemTapped(object sender, ItemTappedEventArgs itemTappedEventArgs)
		{
			var viewModel = BindingContext as EnvironmentSelectionViewModel;
			// The full tap event args go to the command; the selection is reset afterwards so the
			// tapped row is not left selected.
			viewModel.DataCenterTappedCommand.Execute(itemTappedEventArgs);
			((ListView)sender).SelectedItem = null;
		}
	}
}

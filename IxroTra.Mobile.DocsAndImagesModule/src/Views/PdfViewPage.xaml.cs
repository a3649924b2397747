/*
 * Code-behind for the PDF viewer page; it shows a navigation bar without its back button and sends
 * the hardware back button to the view model's CloseCommand, so closing goes through the view
 * model.
 */
using IxroTra.Mobile.DocsAndImagesModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
    public partial class PdfViewPage : ContentPage
	{
		public PdfViewPage ()
		{
			InitializeComponent ();
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as PdfViewPageModel)?.CloseCommand.Execute(null);
            return true;
        }
    }
}

/*
 * Code-behind whose only logic sends the hardware back button to the bound ImagePreviewViewModel's
 * CloseCommand instead of letting the page pop itself.
 */
using IxroTra.Mobile.DocsAndImagesModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
	public partial class ImagePreviewPage : ContentPage
	{
		public ImagePreviewPage ()
		{
			InitializeComponent ();
		}

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ImagePreviewViewModel)?.CloseCommand.Execute(null);
            // Returning true consumes the press, even when the binding context is another type.
            return true;
        }
	}
}

/*
 * Code-behind whose only logic turns the hardware back button into the view model's CloseCommand;
 * returning true consumes the press, so nothing happens if the binding context is another type.
 */
using IxroTra.Mobile.DocsAndImagesModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
    public partial class UnSupportedDocPreviewPage : ContentPage
    {
        public UnSupportedDocPreviewPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as UnSupportedDocPreviewViewModel)?.CloseCommand.Execute(null);
            return true;
        }
    }
}

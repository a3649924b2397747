/*
 * Code-behind that takes its view model from BindingContext, hides the keyboard from a tap
 * handler, and sends the back button to the view model's close-image command.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.DocsAndImages.Views {
    public partial class AddFilesListPage : BasePage {
        public AddFilesListPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Null when BindingContext is not this view model type, so both handlers then do nothing.
        /// </summary>
        private AddFilesListViewModel ViewModel => BindingContext as AddFilesListViewModel;

        private void Tapped_Outside(object sender, TappedEventArgs e) {
            ViewModel?.KeyBoardHelper.HideKeyboard();
        }

        protected override bool OnBackButtonPressed() {
            ViewModel?.CloseImageClickedCommand.Execute(null);
            // Returning true consumes the back press, so the platform does not pop the page
            // itself.
            return true;
        }
    }
}

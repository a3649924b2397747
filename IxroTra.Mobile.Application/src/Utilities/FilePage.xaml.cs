using Obratra.Mobile.Common.ReceivedFiles;

using Xamarin.Forms;

namespace IxroTra.Mobile.Application.Utilities {
    public partial class FilePage : ContentPage {
        public FilePage() {
            // Assigns the FileName and FileContent labels; must run first.
            InitializeComponent();
        }

        /// <summary>
        /// A null incomingFile throws before either label changes.
        /// </summary>
        public void SetIncomingFile(IncomingFile incomingFile) {
            // Set the content of this incoming file to the form.
            FileName.Text = incomingFile.Name;
            FileContent.Text = incomingFile.Content;
        }
    }
}

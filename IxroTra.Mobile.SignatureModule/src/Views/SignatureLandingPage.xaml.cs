/*
 * Drives a signature-capture screen where each completed stroke is exported as a PNG,
 * Base64-encoded and stored in the bound SignatureLandingViewModel, which then allows
 * confirmation. Appearing or clearing resets the pad, hides the clear button and wipes that state.
 * Entry handlers rewrite typed text in place, and the hardware back button is routed to the view
 * model's BackCommand.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using IxroTra.Mobile.SignatureModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureLandingPage : ContentPage
    {
        public SignatureLandingPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        }

        #region -- Overrides --

        protected override void OnAppearing()
        {
            base.OnAppearing();

            RefreshSignaturePadAndHideCloseButton();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as SignatureLandingViewModel)?.BackCommand.Execute(null);

            // Returning true marks the back press as handled, so leaving the page is left to
            // BackCommand.
            return true;
        }

        #endregion

        #region -- Event Handlers --

        private void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                (BindingContext as SignatureLandingViewModel)?.ValidateEmailCommand.Execute(entry.Text);
            }
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            string newText = e.NewTextValue?.TrimStart();
            StringBuilder sb = new StringBuilder();
            // Leading whitespace is trimmed first, so index 0 is never a space and newText[i - 1]
            // stays in range. A semicolon is inserted before each space not already preceded by
            // one, e.g. "a b c" becomes "a; b; c", and running it again on that result gives the
            // same string.
            if (!string.IsNullOrEmpty(newText) && newText.Contains(" "))
            {
                for (int i = 0; i < newText.Length; i++)
                {
                    if (newText[i] == ' ' && newText[i - 1] != ';')
                    {
                        sb.Append(";");
                        sb.Append(newText[i]);
                    }
                    else
                    {
                        sb.Append(newText[i]);
                    }
                }

                ((Entry)sender).Text = sb.ToString();
            }
        }

        private void ContactName_TextChanged(object sender, TextChangedEventArgs e)
        {
            string newText = e.NewTextValue?.TrimStart();

            // Only one trailing character is dropped per change, so 21 trimmed characters become
            // 20, and the entry receives the trimmed text.
            if (newText != null && newText.Length > 20)
            {
                ((Entry)sender).Text = newText.Remove(newText.Length - 1);
            }
        }

        private void ClearSignature(object sender, EventArgs e)
        {
            RefreshSignaturePadAndHideCloseButton();
        }

        private void SignaturePadView_StrokeCompleted(object sender, EventArgs e)
        {
            ClearSignatureButton.IsVisible = true;

            // The export is awaited on the main thread, and the view model gets the Base64 PNG and
            // CanConfirmSignature only after it completes.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var stream = await SignaturePadView.GetImageStreamAsync(SignaturePad.Forms.SignatureImageFormat.Png);
                var image = new BinaryReader(stream).ReadBytes((int)stream.Length);
                string imageAsBase64 = Convert.ToBase64String(image, 0, image.Length);

                if (BindingContext is SignatureLandingViewModel vm)
                {
                    vm.Base64Signature = imageAsBase64;
                    vm.CanConfirmSignature = true;
                }
            });
        }

        #endregion

        #region -- Private Helper: RefreshSignaturePadAndHideCloseButton --

        /// <summary>
        /// The appearing override and the clear button share this reset, and the empty
        /// Base64Signature and disabled confirmation keep the view model in step with the blank
        /// pad.
        /// </summary>
        private void RefreshSignaturePadAndHideCloseButton()
        {
            SignaturePadView.Clear();
            ClearSignatureButton.IsVisible = false;

            if (BindingContext is SignatureLandingViewModel vm)
            {
                vm.Base64Signature = string.Empty;
                vm.CanConfirmSignature = false;
            }
        }

        #endregion
    }
}

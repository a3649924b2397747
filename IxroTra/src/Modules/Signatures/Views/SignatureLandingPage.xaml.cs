/*
 * Captures a hand-drawn signature as Base64 for the page's view model and drives a pricing switch.
 * When the page appears or the clear handler runs, the pad is wiped, the clear button is hidden,
 * and the view model's signature is emptied with confirmation turned off. Each completed stroke
 * shows the clear button, saves the pad image to a PNG, reads it back, encodes it and enables
 * confirmation.
 */
using IxroTra.Helpers;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureLandingPage : BasePage
{
    public SignatureLandingPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        RefreshSignaturePadAndHideCloseButton();
    }

    private void ShowPricingSwitch_Toggled(object sender, EventArgs e)
    {
        if (ShowPricingSwitch.IsEnabled)
        {
            ShowPricingSwitch.IsOn = !ShowPricingSwitch.IsOn;

            if (BindingContext is SignatureLandingViewModel viewModel)
            {
                viewModel.ShowPricingLocal = ShowPricingSwitch.IsOn.Value;
                viewModel.SetCanShowPricing(viewModel.ShowPricingLocal);

                // In demo mode pricing follows the switch alone; otherwise it also needs
                // connectivity and a permission object that allows pricing, so a switch turned on
                // while offline still yields false.
                viewModel.CanShowPricing = viewModel.AppSettingService.AppInDemoMode
                    ? viewModel.ShowPricingLocal
                    : viewModel.IsConnectivityExists && viewModel.UserPermission is not null && viewModel.UserPermission.CanViewPricing && viewModel.ShowPricingLocal;
            }
        }
    }

    private void ClearSignature(object sender, System.EventArgs e)
    {
        RefreshSignaturePadAndHideCloseButton();
    }

    private void RefreshSignaturePadAndHideCloseButton()
    {
        SignaturePadView.Clear();
        ClearSignatureButton.IsVisible = false;

        // When the binding context is not this view model, only the pad and the button are reset.
        if (BindingContext is SignatureLandingViewModel viewModel)
        {
            viewModel.Base64Signature = string.Empty;
            viewModel.CanConfirmSignature = false;
        }
    }

    private void SignaturePadView_DrawCompleted(object sender, System.EventArgs e)
    {
        var token = new CancellationTokenSource(TimeSpan.FromSeconds(5)).Token;
        ClearSignatureButton.IsVisible = true;

        // Rendering the pad and updating the bound properties run on the main thread, after the
        // clear button is already shown.
        MainThreadHelper.BeginInvokeOnMainThread(async () =>
        {
            var width = SignaturePadView.Width;
            var height = SignaturePadView.Height;
            var imageFromSignaturePad = SignaturePadView.ToImageSource();

            var directory = DeviceInfo.Platform == DevicePlatform.iOS
                ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                : FileSystem.AppDataDirectory;
            var filename = "signatureimage.png";
            var filePath = Path.Combine(directory, filename);
            byte[] bytes = null;

            // The pad may yield a file-backed or a stream-backed image; for any other kind, bytes
            // stays null and the write below throws.
            if (imageFromSignaturePad is FileImageSource fileImageSource)
            {
                var filenameFromSource = fileImageSource.File;
                bytes = File.ReadAllBytes(filenameFromSource);
            }
            else if (imageFromSignaturePad is StreamImageSource streamImageSource)
            {
                using (var stream = await streamImageSource.Stream(default))
                using (var ms = new MemoryStream())
                {
                    await stream.CopyToAsync(ms);
                    bytes = ms.ToArray();
                }
            }

            // The file name is fixed, so each completed stroke overwrites the image saved by the
            // previous one.
            File.WriteAllBytes(filePath, bytes);
            var signatureAsBytes = File.ReadAllBytes(filePath);
            var base64Signature = Convert.ToBase64String(signatureAsBytes);

            if (BindingContext is SignatureLandingViewModel viewModel)
            {
                // Confirmation is enabled only once an encoded image has been stored.
                viewModel.Base64Signature = base64Signature;
                viewModel.CanConfirmSignature = true;
            }
        });
    }
}

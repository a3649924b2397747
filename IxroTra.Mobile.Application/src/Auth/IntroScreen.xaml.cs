/*
 * Swaps the page's background image between a portrait and a landscape file whenever the page's
 * size changes, and passes taps on a hidden frame to the view model's environment-selection
 * command.
 */
using System;
using Xamarin.Forms;

namespace IxroTra.Mobile.Application.Auth
{
    public partial class IntroScreen : ContentPage
    {
        private const string INTRO_BGIMAGE = "introbgimage.png";
        private const string INTRO_BGIMAGE_LAN = "introbgimagelan.png";

        public IntroScreen()
        {
            InitializeComponent();
            SizeChanged += OnSizeChanged;
        }

        private void OnSizeChanged(object sender, EventArgs eventArgs)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A square page, where Height equals Width, gets the landscape image.
                if (Height > Width)
                {
                    BackgroundImage.Source = INTRO_BGIMAGE;
                }
                else
                {
                    BackgroundImage.Source = INTRO_BGIMAGE_LAN;
                }
            });

        }

        /// <summary>
        /// Does nothing unless the binding context is an IntroScreenViewModel.
        /// </summary>
        private void HiddenFrame_OnTapped(object sender, EventArgs e)
        {
            (BindingContext as IntroScreenViewModel)?.GoToEnvironmentSelectionCommand.Execute(e);
        }
    }
}

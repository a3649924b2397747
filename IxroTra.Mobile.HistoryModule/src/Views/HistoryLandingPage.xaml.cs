namespace IxroTra.Mobile.HistoryModule.Views
{
    using IxroTra.Mobile.HistoryModule.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// A page containing history details.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryLandingPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryLandingPage"/> class.
        /// </summary>
        public HistoryLandingPage()
        {
            this.InitializeComponent();
        }

        /// <inheritdoc />
        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as HistoryLandingViewModel)?.BackCommand.Execute(null);

            // Returning true stops the system from popping the page, so only BackCommand
            // navigates; with another binding context the back press does nothing.
            return true;
        }
    }
}

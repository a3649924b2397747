namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using Xamarin.Forms;

    /// <summary>
    /// Defines a service for showing a loading page on pertintent and long running events and tasks.
    /// </summary>
    public interface ILoadingPageService
    {
        /// <summary>
        /// Hides the currently opened LoadingPage.
        /// </summary>
        void HideLoadingPage();

        /// <summary>
        /// Initializes the service to use with LoadingPage.
        /// </summary>
        /// <param name="loadingIndicatorPage">The currently opened LoadingPage.</param>
        void InitLoadingPage(ContentPage loadingIndicatorPage);

        /// <summary>
        /// Shows a LoadingPage.
        /// </summary>
        void ShowLoadingPage();
    }
}

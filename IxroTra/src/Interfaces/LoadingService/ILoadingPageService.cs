/*
 * Registers a ContentPage as the loading indicator through InitLoadingPage, then shows or hides it
 * on request.
 */
namespace IxroTra.Interfaces.LoadingService
{
    public interface ILoadingPageService
    {
        void InitLoadingPage(Microsoft.Maui.Controls.ContentPage loadingIndicatorPage);
        void ShowLoadingPage();
        void HideLoadingPage();
    }
}

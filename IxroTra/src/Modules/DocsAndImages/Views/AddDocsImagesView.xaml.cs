/*
 * Popup page that binds to the DocsImagesListViewModel passed in and forwards camera, gallery and
 * file taps to that view model's selection commands.
 */
using Mopups.Pages;
using IxroTra.Modules.DocsAndImages.ViewModels;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class AddDocsImagesView : PopupPage
{
    public AddDocsImagesView(DocsImagesListViewModel docsImagesListViewModel)
    {
        InitializeComponent();
        BindingContext = docsImagesListViewModel;
    }

    /// <summary>
    /// Through the as cast, the handlers depend on BindingContext still holding the constructor's
    /// view model.
    /// </summary>
    public DocsImagesListViewModel ViewModel => BindingContext as DocsImagesListViewModel;

    public void HandleCameraTapped(object sender, EventArgs e)
    {
        ViewModel.SelectCameraCommand.Execute();
    }

    public void HandleGalleryTapped(object sender, EventArgs e)
    {
        ViewModel.SelectGalleryCommand.Execute();
    }

    public void HandleFilesTapped(object sender, EventArgs e)
    {
        ViewModel.SelectFileCommand.Execute();
    }
}

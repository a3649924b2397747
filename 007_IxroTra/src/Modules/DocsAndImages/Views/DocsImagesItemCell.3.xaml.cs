using Prism.Commands;
using IxroTra.Commons;
using IxroTra.Models;
using IxroTra.Modules.DocsAndImages.ViewModels;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class DocsImagesItemCell : ContentView
{
    /// <summary>
    /// Registered without a default value, so the command is null until the page binds one. Its
    /// parameter type is the cell's view model, so the handler receives the whole item rather than
    /// only its text.
    /// </summary>
    public static readonly BindableProperty EditDescriptionCommandProperty =
        BindableProperty.Create(nameof(EditDescriptionCommand),
                                typeof(DelegateCommand<DocsImagesItemCellViewModel>),
                                typeof(DocsImagesItemCell));

    /// <summary>
    /// Typed to take a Document rather than the cell view model.
    /// </summary>
    public static readonly BindableProperty OpenFileCommandProperty =
        BindableProperty.Create(nameof(OpenFileCommand),
                                typeof(DelegateCommand<Document>),
                                typeof(DocsImagesItemCell));

    public static readonly BindableProperty IsSelectedForSharingCommandProperty =
        BindableProperty.Create(nameof(IsSelectedForSharingCommand),
                                typeof(DelegateCommand<DocsImagesItemCellViewModel>),
                                typeof(DocsImagesItemCell));
}

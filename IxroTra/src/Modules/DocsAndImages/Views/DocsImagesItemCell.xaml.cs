/*
 * A reusable view for one document or image entry that exposes three Prism commands as bindable
 * properties, so the parent page can bind its own handlers into each cell. On iOS only, the
 * constructor fixes the item grid's width to fit the screen. Each command defaults to null and
 * binds two-way unless the binding says otherwise.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices;
using Prism.Commands;
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.Models;

namespace IxroTra.Modules.DocsAndImages.Views;
public partial class DocsImagesItemCell : ContentView
{
    public DocsImagesItemCell()
    {
        InitializeComponent();
        if(DeviceInfo.Platform == DevicePlatform.iOS)
        {
            // Pixel width divided by density gives device-independent units, less 32; for example,
            // 1170 pixels at density 3 gives 390 units and a width request of 358.
            ItemGrid.WidthRequest = (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density - 32);
        }
    }

    /// <summary>
    /// This command and the sharing command take the cell's view model as their parameter.
    /// </summary>
    public static readonly BindableProperty EditDescriptionCommandProperty =
      BindableProperty.Create(nameof(EditDescriptionCommand), typeof(DelegateCommand<DocsImagesItemCellViewModel>), typeof(DocsImagesItemCell),
          defaultValue: null,
          defaultBindingMode: BindingMode.TwoWay
      );
    public DelegateCommand<DocsImagesItemCellViewModel> EditDescriptionCommand
    {
        get => (DelegateCommand<DocsImagesItemCellViewModel>)GetValue(EditDescriptionCommandProperty);
        set => SetValue(EditDescriptionCommandProperty, value);
    }

    /// <summary>
    /// Unlike the other two, this command takes the Document model itself.
    /// </summary>
    public static readonly BindableProperty OpenFileCommandProperty =
      BindableProperty.Create(nameof(OpenFileCommand), typeof(DelegateCommand<Document>), typeof(DocsImagesItemCell),
          defaultValue: null,
          defaultBindingMode: BindingMode.TwoWay
      );
    public DelegateCommand<Document> OpenFileCommand
    {
        get => (DelegateCommand<Document>)GetValue(OpenFileCommandProperty);
        set => SetValue(OpenFileCommandProperty, value);
    }

    public static readonly BindableProperty IsSelectedForSharingCommandProperty =
      BindableProperty.Create(nameof(IsSelectedForSharingCommand), typeof(DelegateCommand<DocsImagesItemCellViewModel>), typeof(DocsImagesItemCell),
          defaultValue: null,
          defaultBindingMode: BindingMode.TwoWay
      );
    public DelegateCommand<DocsImagesItemCellViewModel> IsSelectedForSharingCommand
    {
        get => (DelegateCommand<DocsImagesItemCellViewModel>)GetValue(IsSelectedForSharingCommandProperty);
        set => SetValue(IsSelectedForSharingCommandProperty, value);
    }
}

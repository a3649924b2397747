/*
 * Page code-behind deriving from BasePage; its constructor only loads the XAML-declared layout and
 * adds no logic of its own.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Microsoft.Maui.Controls;
using IxroTra.Modules.DocsAndImages.ViewModels;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class ImagePreviewPage : BasePage
{
    public ImagePreviewPage()
    {
        // Must run before any XAML-named element is used, since it creates them.
        InitializeComponent();
    }
}

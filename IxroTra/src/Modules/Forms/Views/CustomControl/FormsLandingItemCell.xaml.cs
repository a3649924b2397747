/*
 * A MAUI view for one forms landing list item that exposes two Prism commands as bindable
 * properties, so the hosting page supplies the open-details and open-file actions.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prism.Commands;

namespace IxroTra.Modules.Forms.Views.CustomControl;
using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Models;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FormsLandingItemCell : ContentView
{
    /// <summary>
    /// Defaults to null, so the cell has no details action until the host binds a command.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty =
        BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<FormsLandingItemCellViewModel>),
            typeof(FormsLandingItemCell), null, BindingMode.TwoWay);

    /// <summary>
    /// The command is typed to FormTemplate, so its bound parameter must be a FormTemplate.
    /// </summary>
    public static readonly BindableProperty OpenFileCommandProperty =
        BindableProperty.Create(nameof(OpenFileCommand), typeof(DelegateCommand<FormTemplate>),
            typeof(FormsLandingItemCell), null, BindingMode.TwoWay);

    public FormsLandingItemCell()
    {
        // Builds the visual tree defined in the compiled XAML.
        this.InitializeComponent();
    }

    public DelegateCommand<FormsLandingItemCellViewModel> OpenDetailsCommand
    {
        set => SetValue(OpenDetailsCommandProperty, value);
        // Returns null when no command has been bound.
        get => (DelegateCommand<FormsLandingItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
    }

    public DelegateCommand<FormTemplate> OpenFileCommand
    {
        set => SetValue(OpenFileCommandProperty, value);
        get => (DelegateCommand<FormTemplate>)GetValue(OpenFileCommandProperty);
    }
}

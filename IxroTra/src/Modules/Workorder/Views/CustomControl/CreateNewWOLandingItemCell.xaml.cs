/*
 * A list cell whose layout comes from compiled XAML and which exposes two bindable commands, each
 * taking a string argument, so the list's item template can hand the page's commands to the cell's
 * controls.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace IxroTra.Modules.Workorder.Views.CustomControl;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CreateNewWOLandingItemCell : ViewCell
{
    /// <summary>
    /// The default binding mode is TwoWay, so a value set on the cell also flows back to the bound
    /// source unless a binding sets another mode.
    /// </summary>
    public static readonly BindableProperty OpenDialerCommandProperty =
        BindableProperty.Create(nameof(OpenDialerCommand), typeof(RelayCommand<string>),
            typeof(CreateNewWOLandingItemCell), defaultBindingMode: BindingMode.TwoWay);
    
    public RelayCommand<string> OpenDialerCommand
    {
        get => (RelayCommand<string>)GetValue(OpenDialerCommandProperty);
        set => SetValue(OpenDialerCommandProperty, value);
    }
    
    /// <summary>
    /// Registered the same way as the dialer command, also defaulting to TwoWay.
    /// </summary>
    public static readonly BindableProperty SelectSiteCommandProperty =
        BindableProperty.Create(nameof(SelectSiteCommand), typeof(RelayCommand<string>),
            typeof(CreateNewWOLandingItemCell), defaultBindingMode: BindingMode.TwoWay);
    
    public RelayCommand<string> SelectSiteCommand
    {
        get => (RelayCommand<string>)GetValue(SelectSiteCommandProperty);
        set => SetValue(SelectSiteCommandProperty, value);
    }
    
    public CreateNewWOLandingItemCell()
	{
		// This builds the cell's XAML-defined children, so they do not exist until the call
		// returns.
		InitializeComponent();
	}
}

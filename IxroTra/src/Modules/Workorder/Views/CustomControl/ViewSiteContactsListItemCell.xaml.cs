/*
 * A MAUI list cell for site contacts that exposes a bindable command taking a string, so the
 * hosting list can pass each cell a dialer action.
 */
using Microsoft.Maui.Controls;
using Prism.Commands;

namespace IxroTra.Modules.Workorder.Views.CustomControl;

public partial class ViewSiteContactsListItemCell : ViewCell
{
    /// <summary>
    /// Two-way with a null default, so the cell has no command until one is bound; the later nulls
    /// leave validation, change and coercion callbacks unset.
    /// </summary>
    public static readonly BindableProperty OpenDialerCommandProperty = BindableProperty.Create(nameof(OpenDialerCommand), typeof(DelegateCommand<string>),
                                                                                        typeof(ViewSiteContactsListItemCell), null,
                                                                                        BindingMode.TwoWay, null, null, null, null, null);

    public ViewSiteContactsListItemCell()
    {
        InitializeComponent();
    }

    public DelegateCommand<string> OpenDialerCommand
    {
        // Returns null while nothing is bound.
        get => (DelegateCommand<string>)GetValue(OpenDialerCommandProperty);

        set => SetValue(OpenDialerCommandProperty, value);
    }
}

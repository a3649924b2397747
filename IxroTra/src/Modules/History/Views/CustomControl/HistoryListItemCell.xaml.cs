/*
 * A list cell whose bindable property carries a DelegateCommand typed for
 * HistoryListItemCellViewModel, so a binding can supply that command.
 */
using Prism.Commands;
using IxroTra.Modules.History.ViewModels;

namespace IxroTra.Modules.History.Views.CustomControl;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HistoryListItemCell : ViewCell
{
    /// <summary>
    /// The default is null and the binding is TwoWay, so a command set on the cell can flow back to
    /// its bound source.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty =
        BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<HistoryListItemCellViewModel>),
            typeof(HistoryListItemCell), null, BindingMode.TwoWay);

    public HistoryListItemCell()
    {
        InitializeComponent();
    }

    public DelegateCommand<HistoryListItemCellViewModel> OpenDetailsCommand
    {
        // Reads the stored property value, which stays null until bound or set.
        get => (DelegateCommand<HistoryListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }
}

/*
 * Gives a labor landing list cell three bindable command slots (open details, clock in, clock out)
 * that a containing page can bind, each taking the cell's view model as its parameter. The
 * properties only store commands and run nothing in this code.
 */
using Prism.Commands;
using IxroTra.Modules.Workorder.ViewModels;

namespace IxroTra.Modules.Workorder.Views;

public partial class LaborLandingItemCell
{
    #region Properties
    /// <summary>
    /// Each property defaults to null and binds two-way, so a command set on the cell can flow back
    /// to its binding source.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty =
        BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<LaborLandingItemCellViewModel>), typeof(LaborLandingItemCell), null, BindingMode.TwoWay);

    public static readonly BindableProperty ClockInCommandProperty =
        BindableProperty.Create(nameof(ClockInCommand), typeof(DelegateCommand<LaborLandingItemCellViewModel>), typeof(LaborLandingItemCell), null, BindingMode.TwoWay);

    public static readonly BindableProperty ClockOutCommandProperty =
        BindableProperty.Create(nameof(ClockOutCommand), typeof(DelegateCommand<LaborLandingItemCellViewModel>), typeof(LaborLandingItemCell), null, BindingMode.TwoWay);


    public DelegateCommand<LaborLandingItemCellViewModel> OpenDetailsCommand
    {
        // Reads through the bindable property store so bound values are seen; casting an unset
        // null value yields null.
        get { return (DelegateCommand<LaborLandingItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
        set { SetValue(OpenDetailsCommandProperty, value); }
    }

    public DelegateCommand<LaborLandingItemCellViewModel> ClockInCommand
    {
        get { return (DelegateCommand<LaborLandingItemCellViewModel>)GetValue(ClockInCommandProperty); }
        set { SetValue(ClockInCommandProperty, value); }
    }

    public DelegateCommand<LaborLandingItemCellViewModel> ClockOutCommand
    {
        get { return (DelegateCommand<LaborLandingItemCellViewModel>)GetValue(ClockOutCommandProperty); }
        set { SetValue(ClockOutCommandProperty, value); }
    }
    #endregion

    public LaborLandingItemCell()
    {
        // Builds the XAML-declared content of the cell.
        InitializeComponent();
    }
}

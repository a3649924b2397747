/*
 * Supplies the pay type, skeleton, payroll row, footer and pay period cells that the payroll
 * landing page's lists use, partly built from the page's own template pieces.
 */
using IxroTra.CustomControls;
using IxroTra.Modules.Timekeeping.Views.CustomControl;

namespace IxroTra.Modules.Timekeeping.Views;

// Templates of the lists InitializeComponent builds, made from the page's template pieces.
public partial class PayrollLandingPage
{
    /// <summary>
    /// The pay type row comes from PayTypeItemTemplate's data template instead of a direct cell.
    /// </summary>
    private object LoadPayTypeDetailTemplate() => new PayTypeItemTemplate().LoadDataTemplate();

    private object LoadSkeletonItemTemplate() => CreateLoadingItemTemplate().CreateContent();

    private object LoadPayrollItemTemplate() => LoadDataTemplate().CreateContent();

    /// <summary>
    /// A 16-unit empty footer leaves a gap after the last payroll row.
    /// </summary>
    private object LoadPayrollFooterTemplate() => new ContentView { HeightRequest = 16 };

    /// <summary>
    /// Each pay period cell is handed the page's SelectedPayPeriod and SelectPayPeriodCommand, so
    /// it knows the current choice and can change it.
    /// </summary>
    private object LoadPayPeriodItemTemplate() => new PayPeriodSelectionItemCell()
        .WithPageCommand(PayPeriodSelectionItemCell.CurrentlySelectedPayPeriodProperty, this, "SelectedPayPeriod")
        .WithPageCommand(PayPeriodSelectionItemCell.SelectPayPeriodCommandProperty, this, "SelectPayPeriodCommand");
}

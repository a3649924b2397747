using IxroTra.CustomControls;
using IxroTra.Modules.Workorder.Views.CustomControl;

namespace IxroTra.Modules.Workorder.Views;

// Templates of the lists InitializeComponent builds.
public partial class CreateNewWOLandingPage
{
    private object LoadSkeletonItemTemplate() => new SkeletonItemCell();

    // The cell's commands come from the page's view model, as the XAML's template binds them.
    private object LoadWorkOrderItemTemplate()
    {
        var cell = new CreateNewWOLandingItemCell();
        cell.SetBinding(CreateNewWOLandingItemCell.OpenDialerCommandProperty, new Binding("BindingContext.OpenDialerCommand", source: this));
        cell.SetBinding(CreateNewWOLandingItemCell.SelectSiteCommandProperty, new Binding("BindingContext.SelectSiteCommand", source: this));
        return cell;
    }
}

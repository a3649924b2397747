using IxroTra.CustomControls;
using IxroTra.Modules.Workorder.Views.CustomControl;

namespace IxroTra.Modules.Workorder.Views;

// Templates of the lists InitializeComponent builds.
public partial class CreateNewWOLandingPage
{
    private object LoadSkeletonItemTemplate() => new SkeletonItemCell();

    private object LoadWorkOrderItemTemplate() => new CreateNewWOLandingItemCell();
}

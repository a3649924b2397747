using IxroTra.CustomControls;
using IxroTra.Modules.Signatures.Views.CustomControl;

namespace IxroTra.Modules.Signatures.Views;

// Templates of the lists InitializeComponent builds.
public partial class SignatureTaskListPage
{
    private object CreateSkeletonItem() => new SkeletonItemCell();

    private object CreateTaskItem() => new SignatureTaskListItemCell()
        .WithPageCommand(SignatureTaskListItemCell.OpenDetailsCommandProperty, this, "OpenDetailsCommand")
        .WithPageCommand(SignatureTaskListItemCell.CanShowPricingProperty, this, "CanShowPricing");

    private object CreateListFooter() => new SignatureTotalFooterView();
}

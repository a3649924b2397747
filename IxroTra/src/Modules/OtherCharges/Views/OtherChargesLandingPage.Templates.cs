/*
 * Supplies the views for the page's list templates: a skeleton row, a group header, a zero-height
 * header and the charge row. The charge row's open and delete command properties are tied by name
 * to the page's OpenDetailsCommand and DeleteCommand.
 */
using IxroTra.CustomControls;
using IxroTra.Modules.OtherCharges.Views.CustomControl;

namespace IxroTra.Modules.OtherCharges.Views;

// Templates of the lists InitializeComponent builds.
public partial class OtherChargesLandingPage
{
    private object LoadSkeletonItemTemplate() => new SkeletonItemCell();

    private object LoadGroupHeaderTemplate() => TemplateViews.GroupHeader();

    /// <summary>
    /// A zero height keeps the header slot present but invisible.
    /// </summary>
    private object LoadHeaderTemplate() => new ContentView { HeightRequest = 0 };

    private object LoadItemTemplate() => new OtherChargeListItemCell()
        .WithPageCommand(OtherChargeListItemCell.OpenDetailsCommandProperty, this, "OpenDetailsCommand")
        .WithPageCommand(OtherChargeListItemCell.DeleteCommandProperty, this, "DeleteCommand");
}

/*
 * Builds the skeleton, header and row cells that the site equipment page's lists use.
 */
using IxroTra.CustomControls;
using IxroTra.Modules.SiteEquipments.Views.CustomControl;

namespace IxroTra.Modules.SiteEquipments.Views;

// Templates of the lists InitializeComponent builds.
public partial class SiteEquipmentListPage
{
    private object LoadSkeletonItemTemplate() => new SkeletonItemCell();

    /// <summary>
    /// A zero-height header takes up no space above the rows.
    /// </summary>
    private object LoadListHeaderTemplate() => new ContentView { HeightRequest = 0 };

    /// <summary>
    /// The row's open-details command is wired to the page's OpenDetailsCommand, so a tap reaches
    /// the view model.
    /// </summary>
    private object LoadListItemTemplate() => new SiteEquipmentListItemCell()
        .WithPageCommand(SiteEquipmentListItemCell.OpenDetailsCommandProperty, this, "OpenDetailsCommand");
}

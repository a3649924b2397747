using Entry = IxroTra.CustomControls.STMEntry;
using System.Windows.Input;
using IxroTra.Commons.Enums;

namespace IxroTra.CustomControls;

public partial class SortPicker : ContentView
{

	/// <summary>
	/// The Create calls here name IsPickingSort, CurrentSort, SortCommand and the Show flags, but
	/// their CLR wrapper properties are not declared in this part of the class.
	/// </summary>
	public static readonly BindableProperty? IsPickingSortProperty =
	BindableProperty.Create(nameof(IsPickingSort), typeof(bool), typeof(SortPicker), false, defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Defaults to ascending; TwoWay lets the picker write the chosen direction back to the view
    /// model.
    /// </summary>
    public static readonly BindableProperty? IsDescendingSortProperty =
	BindableProperty.Create(nameof(IsDescendingSort), typeof(bool), typeof(SortPicker), false, defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// SortOption.None means no sort has been chosen yet; TwoWay so a selection flows back to the
    /// binding source.
    /// </summary>
    public static readonly BindableProperty? CurrentSortProperty =
	BindableProperty.Create(nameof(CurrentSort), typeof(SortOption), typeof(SortPicker), SortOption.None, defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty? SortCommandProperty =
    BindableProperty.Create(nameof(SortCommand), typeof(ICommand), typeof(SortPicker));

    /// <summary>
    /// The Show flags default to false, so each sort option stays hidden unless a page turns it on.
    /// </summary>
    public static readonly BindableProperty? ShowStartDateTimeProperty =
    BindableProperty.Create(nameof(ShowStartDateTime), typeof(bool), typeof(SortPicker), false);

    public static readonly BindableProperty? ShowPriorityProperty =
    BindableProperty.Create(nameof(ShowPriority), typeof(bool), typeof(SortPicker), false);

    public static readonly BindableProperty? ShowSiteNameProperty =
    BindableProperty.Create(nameof(ShowSiteName), typeof(bool), typeof(SortPicker), false);

    public static readonly BindableProperty? ShowWorkOrderNumberProperty =
    BindableProperty.Create(nameof(ShowWorkOrderNumber), typeof(bool), typeof(SortPicker), false);

    public static readonly BindableProperty? ShowLastWorkedProperty =
    BindableProperty.Create(nameof(ShowLastWorked), typeof(bool), typeof(SortPicker), false);
}

/*
 * Settings for a selection list page: list type, initially selected items, the result to pass
 * back, and titles. By default it is single-select, uses Modal mode for the left button and leaves
 * release from hold off.
 */
using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models;

public class SelectionListParameters
{
    public SelectionListType SelectionListType { get; set; }
    public System.Collections.IList? InitialSelectedItems { get; set; }
    public object? SelectedListItemsForBack { get; set; }
    public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Modal;
    public bool IsMultiSelect { get; set; }
    public bool SetReleaseFromHold { get; set; } = false;
    public string? ListTitle { get; set; }
    public string? ListSubTitle { get; set; }
}

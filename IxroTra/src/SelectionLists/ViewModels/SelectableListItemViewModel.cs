/*
 * Represents one row of a selection list as an observable object. A row is either a selectable
 * entry that wraps a data object with display text, selection state and optional secondary text,
 * or a group expander header. The first constructor sets IsExpander false and copies every display
 * option. The second sets IsExpander true and takes only expander text, group key and image.
 * Fields marked ObservableProperty get generated properties that raise change notifications, while
 * the plain auto-properties do not.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface.Logger;


namespace IxroTra.SelectionLists.ViewModels;

public partial class SelectableListItemViewModel : ObservableObject
{
    public SelectableListItemViewModel(
        object item,
        string display,
        bool isSelected = false,
        string groupKey = null,
        string imageName = null,
        bool displayItemCode = false,
        string displayProperty = null,
        double primaryFontSize = 16,
        bool isSelectable = true,
        string secondaryItemDisplayText = null,
        bool displaySecondaryItemCode = false,
        string secondaryItemCode = null,
        bool isNavigationSupported = false)
    {
        IsExpander = false;
        Item = item;
        DisplayProperty = displayProperty;
        ImageName = imageName;
        GroupKey = groupKey;
        Display = display;
        IsSelected = isSelected;
        DisplayItemCode = displayItemCode;
        PrimaryTextFontSize = primaryFontSize;
        IsSelectableItem = isSelectable;
        SecondaryItemDisplayText = secondaryItemDisplayText;
        DisplaySecondaryItemCode = displaySecondaryItemCode;
        SecondaryItemCode = secondaryItemCode;
        IsNavigationSupported= isNavigationSupported;

    }

    /// <summary>
    /// The display argument is not stored here; Item, Display and IsSelected keep their defaults,
    /// and IsSelectableItem keeps its initializer value of true.
    /// </summary>
    public SelectableListItemViewModel(string expanderText, bool display, string groupKey = null, string imageName = null)
    {
        IsExpander = true;
        ExpanderText = expanderText;
        GroupKey = groupKey;
        ImageName = imageName;
    }
    [ObservableProperty]
    public object item;
    [ObservableProperty]
    public string display;
    [ObservableProperty]
    public bool isSelected;
    public bool DisplayItemCode { get; set; }
    public string GroupKey { get; set; }

    public string SecondaryItemDisplayText { get; set; }

    public bool DisplaySecondaryItemCode { get; set; }

    public string SecondaryItemCode { get; set; }

    [ObservableProperty]
    public string imageName;
    public string DisplayProperty { get; set; }

    [ObservableProperty]
    public bool isExpander;

    [ObservableProperty]
    public string expanderText;

    [ObservableProperty]
    public double primaryTextFontSize;

    /// <summary>
    /// Expander rows keep this initializer value of true; the item constructor overwrites it with
    /// its isSelectable argument.
    /// </summary>
    public bool IsSelectableItem { get; set; } = true;

    public bool IsNavigationSupported { get; set; }

    public bool IsLast { get; set; }
}

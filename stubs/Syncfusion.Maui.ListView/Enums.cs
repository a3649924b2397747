// Stand-in for the enums of Syncfusion.Maui.ListView (the package is not served).
namespace Syncfusion.Maui.ListView;

/// <summary>How item heights are found: fixed ItemSize, or measured from the item's content.</summary>
public enum AutoFitMode
{
    None,
    Height,
    DynamicHeight,
}

public enum SelectionMode
{
    None,
    Single,
    SingleDeselect,
    Multiple,
}

/// <summary>What a tapped, pressed or dragged row is.</summary>
public enum ItemType
{
    Record,
    GroupHeader,
    Header,
    Footer,
    LoadMore,
}

/// <summary>How the list is scrolling: Dragging when a scroll starts, Scrolling while it goes on, Fling when fast.</summary>
public enum ListViewScrollState
{
    Idle,
    Dragging,
    Scrolling,
    Fling,
}

public enum DragAction
{
    Start,
    Dragging,
    Drop,
}

public enum DragStartMode
{
    None,
    OnHold,
    OnDragIndicator,
}

/// <summary>The gesture that selects a row.</summary>
public enum TouchGesture
{
    Tap,
    DoubleTap,
    LongPress,
}

/// <summary>When a list asks for more items (LoadMoreCommand).</summary>
public enum LoadMoreOption
{
    None,
    Manual,
    Auto,
    AutoOnScroll,
}

// Stand-in for the event argument types of Syncfusion.Maui.ListView (the package is not served).
namespace Syncfusion.Maui.ListView;

public partial class ItemTappedEventArgs : EventArgs
{
    public ItemTappedEventArgs(ItemType itemType, object dataItem, Point position)
    {
        ItemType = itemType;
        DataItem = dataItem;
        Position = position;
    }

    public ItemType ItemType { get; }
    public object DataItem { get; }
    public Point Position { get; }
    public bool Handled { get; set; }
}

public partial class ItemLongPressEventArgs : EventArgs
{
    public ItemLongPressEventArgs(ItemType itemType, object dataItem, Point position)
    {
        ItemType = itemType;
        DataItem = dataItem;
        Position = position;
    }

    public ItemType ItemType { get; }
    public object DataItem { get; }
    public Point Position { get; }
    public bool Handled { get; set; }
}

public partial class ItemDraggingEventArgs : EventArgs
{
    public ItemDraggingEventArgs(DragAction action, object dataItem, int oldIndex, int newIndex)
    {
        Action = action;
        DataItem = dataItem;
        OldIndex = oldIndex;
        NewIndex = newIndex;
    }

    public DragAction Action { get; }
    public object DataItem { get; }
    public int OldIndex { get; }
    public int NewIndex { get; }
    public bool Handled { get; set; }
    public bool Cancel { get; set; }
}

public partial class ScrollStateChangedEventArgs : EventArgs
{
    public ScrollStateChangedEventArgs(ListViewScrollState scrollState)
    {
        ScrollState = scrollState;
    }

    public ListViewScrollState ScrollState { get; }
}

public partial class ListViewLoadedEventArgs : EventArgs
{
}

public partial class ItemSelectionChangedEventArgs : EventArgs
{
    public ItemSelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
    {
        AddedItems = addedItems;
        RemovedItems = removedItems;
    }

    public IList<object> AddedItems { get; }
    public IList<object> RemovedItems { get; }
}

public partial class ItemSelectionChangingEventArgs : EventArgs
{
    public ItemSelectionChangingEventArgs(IList<object> addedItems, IList<object> removedItems)
    {
        AddedItems = addedItems;
        RemovedItems = removedItems;
    }

    public IList<object> AddedItems { get; }
    public IList<object> RemovedItems { get; }
    public bool Cancel { get; set; }
}

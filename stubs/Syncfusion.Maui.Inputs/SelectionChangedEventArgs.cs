// Stand-in for Syncfusion.Maui.Inputs' SelectionChangedEventArgs (the package is not served): the items a
// drop-down's selection gained and lost, as the app's note-category handler reads them.
namespace Syncfusion.Maui.Inputs;

public partial class SelectionChangedEventArgs : EventArgs
{
    public SelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
    {
        AddedItems = addedItems;
        RemovedItems = removedItems;
    }

    public IList<object> AddedItems { get; }
    public IList<object> RemovedItems { get; }
}

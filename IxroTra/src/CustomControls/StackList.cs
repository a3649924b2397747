/*
 * A StackLayout that builds one child view per item of a bound collection from ItemTemplate and
 * binds each view to its item. Setting ItemsSource or ItemTemplate, or any change event from an
 * observable source, triggers a full rebuild in which the children are cleared and recreated on
 * the main thread. Only a source that implements ICollection renders items; other enumerables
 * leave the layout empty.
 */
using System.Collections;
using System.Collections.Specialized;
using IxroTra.Helpers;

namespace IxroTra.CustomControls;

public class StackList : StackLayout
{
  
    /// <summary>
    /// Registered under the name "ItemTemplate" even though the field is named
    /// ContentTemplateProperty; the ItemTemplate property reads and writes through this field.
    /// </summary>
    public static readonly BindableProperty? ContentTemplateProperty =
    BindableProperty.Create(propertyName: "ItemTemplate",
        returnType: typeof(DataTemplate),
        declaringType: typeof(StackList),
        defaultValue: default(DataTemplate),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: OnContentTemplateChanged
        );

    public DataTemplate ItemTemplate
    {
        get { return (DataTemplate)GetValue(ContentTemplateProperty); }
        set { SetValue(ContentTemplateProperty, value); }
    }

    public static readonly BindableProperty? ItemsSourceProperty =
    BindableProperty.Create(propertyName: "ItemsSource",
        returnType: typeof(object),
        declaringType: typeof(StackList),
        defaultValue: null,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: OnItemsSourceChanged
        );

    public object ItemsSource
    {
        get
        {
            return GetValue(ItemsSourceProperty);
        }
        set
        {
            SetValue(ItemsSourceProperty, value);
        }
    }

    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not StackList stackList)
            return;

        // Subscribing to the new collection and unsubscribing from the old one means only the
        // current source triggers rebuilds, and a replaced collection stops triggering them.
        if (newValue is INotifyCollectionChanged newObservableCollection)
        {
            newObservableCollection.CollectionChanged += stackList.OnItemsSourceCollectionChanged;
        }

        if (oldValue is INotifyCollectionChanged oldObservableCollection)
        {
            oldObservableCollection.CollectionChanged -= stackList.OnItemsSourceCollectionChanged;
        }

        RenderList(stackList);
    }

    /// <summary>
    /// Every change event rebuilds the whole list, whatever its action, instead of applying only
    /// the added or removed items.
    /// </summary>
    void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        RenderList(this);
    }

    private static void OnContentTemplateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        RenderList(bindable as StackList);
    }

    private static void RenderList(StackList stackList)
    {
        // Template and items are read on the calling thread before the dispatch, but the
        // collection itself is enumerated later, inside the main-thread callback.
        var template = stackList.ItemTemplate;
        var items = stackList.ItemsSource as ICollection;
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            // Children are cleared before the checks, so a null template or an empty or
            // non-collection source leaves the layout empty.
            stackList.Children.Clear();
            if (template == null)
                return;
            if (items?.Count > 0)
            {
                foreach (var item in items)
                {
                    // The template's content must be a View, or this cast throws; each item gets
                    // its own new view instance.
                    var view = (View)template.CreateContent();
                    view.BindingContext = item;
                    stackList.Children.Add(view);
                }
            }
        });
    }
}

/*
 * Builds one child view per item of a bound collection by inflating the item template and giving
 * each copy its item as binding context. A change of source, a change of template, or a change
 * notification from an observable source each triggers a full rebuild: every child is removed and
 * recreated on the main thread. Only sources that implement ICollection produce children; any
 * other source, or a missing template, leaves the layout empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class StackList : StackLayout
    {
        public DataTemplate ItemTemplate
        {
            // Stored under ContentTemplateProperty, so setting either this property or that
            // bindable property triggers a re-render.
            get => (DataTemplate) GetValue(ContentTemplateProperty);
            set
            {
                // Skips a re-render when the same template instance is assigned again.
                if (Equals(ItemTemplate, value))
                    return;

                SetValue(ContentTemplateProperty, value);
                OnPropertyChanged(nameof(ItemTemplate));
            }
        }

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set
            {
                if (Equals(ItemsSource, value))
                    return;

                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged(nameof(ItemsSource));
            }
        }

        public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(StackList),
            null, BindingMode.OneWay, null, OnContentTemplateChanged);

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(StackList),
            null, BindingMode.OneWay, null, OnItemsSourceChanged);

        /// <summary>
        /// Subscribes to the new source and unsubscribes from the old one, so a replaced collection
        /// no longer causes re-renders of this list.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var stackList = (StackList)bindable;
            var newSource = newValue as INotifyCollectionChanged;
            var oldSource = oldValue as INotifyCollectionChanged;

            if (newSource != null)
                newSource.CollectionChanged += stackList.OnItemsSourceCollectionChanged;

            if (oldSource != null)
                oldSource.CollectionChanged -= stackList.OnItemsSourceCollectionChanged;

            RenderList((StackList)bindable);
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => RenderList(this);

        private static void OnContentTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RenderList((StackList)bindable);

        /// <summary>
        /// Template and items are read before dispatching, so the queued work uses the values
        /// present when the change arrived.
        /// </summary>
        private static void RenderList(StackList stackList)
        {
            var template = stackList.ItemTemplate;
            var items = stackList.ItemsSource as ICollection;

            // Marshals the rebuild to the main thread, because collection change events may be
            // raised from another thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                // Clearing first means a null template or an empty source leaves no stale children
                // behind.
                stackList.Children.Clear();

                if (template == null)
                    return;

                // A null or non-ICollection source makes the comparison false, so no children are
                // added.
                if (items?.Count > 0)
                {
                    foreach (var item in items)
                    {
                        var content = (View)template.CreateContent();
                        content.BindingContext = item;
                        stackList.Children.Add(content);
                    }
                }
            });
        }
    }
}

using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using Color = Microsoft.Maui.Graphics.Color;
using Colors = Microsoft.Maui.Graphics.Colors;
using ScrollBarVisibility = Microsoft.Maui.ScrollBarVisibility;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Shows a list box field as a vertical stack of one label per item inside a non-scrolling
    /// scroll view, highlighting the items in the field's selected collection.
    /// </summary>
    internal class ListBoxWidgetView : FormWidgetView
    {
        #region Fields
        
        /// <summary>
        /// Scroll view.
        /// </summary>
        private Microsoft.Maui.Controls.ScrollView scrollView;

        /// <summary>
        /// Stack layout.
        /// </summary>
        private VerticalStackLayout stackLayout;

        // Color for the selected item.
        Color selectedItemColor = Color.FromArgb("#7ba5e1");

        /// <summary>
        /// Indicates selection tool enter in edit mode.
        /// </summary>
        private bool isInEditMode;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the "IsInEdit" mode.
        /// </summary>
        internal bool IsInEditMode
        {
            // Forwards the edit state to the list box field and only acts when the value actually
            // changes, so repeated assignments do nothing.
            get { return isInEditMode; }
            set
            {
                if (isInEditMode != value)
                {
                    isInEditMode = value;
                    if (Widget.Field is ListBoxFormField listBoxField)
                        listBoxField.IsInEditMode = value;
                    SetScrollViewState();
                }
            }
        }

        #endregion

        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ListBoxWidgetView"/> class.
        /// </summary>
        /// <param name="widget">The widget item.</param>
        internal ListBoxWidgetView(Widget widget) : base(widget)
        {
            stackLayout = new VerticalStackLayout();
            scrollView = new Microsoft.Maui.Controls.ScrollView();
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// The method is called when the field widget is loaded.
        /// </summary>
        private void Initialize()
        {
            // The scroll view ignores input so taps fall through to this widget view, which owns
            // tap handling.
            scrollView.InputTransparent = true;
            float borderWidth = (float)(Widget.BorderWidth * AnnotationConstants.PageSizeMultiplier);
            Widget.PropertyChanged += Widget_PropertyChanged;
            scrollView.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
            // The right padding is twice the border width, leaving extra room on the side where a
            // scroll bar would sit.
            stackLayout.Padding = new Thickness(borderWidth, borderWidth, 2 * borderWidth, borderWidth);
            stackLayout.Spacing = 0;
            // Runs on the first size allocation only, so the handlers are subscribed and the
            // scroll view is added to the children once.
            ListBoxFormField? listBoxField = GetListBoxField();
            if (listBoxField != null)
            {
                listBoxField.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
                for (int i = 0; i < listBoxField.Items.Count; i++)
                {
                    Label label = new Label();
                    label.LineBreakMode = LineBreakMode.NoWrap;
                    // A leading space keeps item text off the left border.
                    string listItem = " " + listBoxField.Items[i];
                    label.Text = listItem;
                    label.HeightRequest = FormConstants.DefaultItemHeight * AnnotationConstants.PageSizeMultiplier;
                    label.VerticalOptions = LayoutOptions.Center;
                    label.VerticalTextAlignment = TextAlignment.Center;
                    // The font is three quarters of the item height, so for an item height of 20
                    // the text size is 15.
                    label.FontSize = label.HeightRequest * 0.75;

                    //  used to highlight selected item
                    if (listBoxField.SelectedItems.Contains(listBoxField.Items[i]))
                        label.BackgroundColor = selectedItemColor;

                    // Create a binding for TextColor
                    label.BindingContext = this.Widget;
                    // Binding to the widget keeps each item's text color in step with the widget's
                    // foreground color.
                    label.SetBinding(Label.TextColorProperty, "ForegroundColor");
                    stackLayout.Add(label);
                }
            }
            scrollView.Content = stackLayout;
            Children.Add(scrollView);
        }

        /// <summary>
        /// Widget property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            BackgroundColor = Widget.BackgroundColor;
        }

        /// <summary>
        /// Selected items collection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void SelectedItems_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The collection can change off the UI thread, so the highlight update is dispatched
            // before it touches labels.
            DispatcherUtils.Dispatch(this, () =>
            {
                SetSelectedItems();
            });
        }

        /// <summary>
        /// The method is called when field property changes.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        internal override void OnFieldPropertyChanged(string propertyName)
        {
            base.OnFieldPropertyChanged(propertyName);
            if (propertyName == "SelectedItems")
            {
                // A new selected items collection has no handler yet, so the handler is attached
                // to it before refreshing the highlight.
                if (Widget.Field is ListBoxFormField listBoxField)
                    listBoxField.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
                DispatcherUtils.Dispatch(this, () =>
                {
                    SetSelectedItems();
                });
            }
        }

        /// <summary>
        /// When selected items changed update selected item to listview.
        /// </summary>
        private void SetSelectedItems()
        {
            ListBoxFormField? listBoxField = GetListBoxField();
            bool isVisible = false;
            // Label index matches item index, because Initialize adds one label per item in order.
            for (int i = 0; i < stackLayout.Children.Count; i++)
            {
                if (stackLayout.Children[i] is Label label && listBoxField != null)
                {
                    var item = listBoxField.Items[i];
                    if (listBoxField.SelectedItems.Contains(item))
                    {
                        label.BackgroundColor = Color.FromArgb("#7ba5e1");
                        // Items have equal height, so the third item (index 2) at a height of 20
                        // starts at 40.
                        double labelY = i * label.Height;
                        // Only the first selected item scrolls into view, and only when it lies
                        // outside the visible range.
                        if ((labelY < scrollView.ScrollY || labelY + label.Height > scrollView.ScrollY + this.Height) && !isVisible)
                        {
                            var scrollX = scrollView.ScrollX;
                            scrollView.ScrollToAsync(scrollX, labelY, false);
                        }
                        isVisible = true;
                    }
                    else
                    {
                        label.BackgroundColor = Colors.Transparent;
                    }
                }
            }
        }
        
        /// <summary>
        /// Set the scroll view state.
        /// </summary>
        private void SetScrollViewState()
        {
        }
        
        /// <summary>
        /// Get the list box field.
        /// </summary>
        /// <returns><see cref="ListBoxFormField"/></returns>
        private ListBoxFormField? GetListBoxField()
        {
            return Widget.Field as ListBoxFormField;
        }

        /// <summary>
        /// The method is called when the size of the field changes.
        /// </summary>
        /// <param name="width">The new width allocated to the widget control.</param>
        /// <param name="height">The new height allocated to the widget control.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (!Children.Contains(scrollView))
                Initialize();
        }
        #endregion
    }
}

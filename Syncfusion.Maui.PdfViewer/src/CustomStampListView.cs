using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Shapes;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;
using System.ComponentModel;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Popup list of the user's custom stamps, shown as a bordered, shadowed card 290 wide. Its
    /// height is not measured from content; it is grown and shrunk by a fixed amount per item as
    /// the collection changes.
    /// </summary>
    internal class CustomStampListView : Border, IThemeElement
    {
        #region BindableProperty

        // Bindable property for the background color of the custom stamp list view
        private static readonly BindableProperty CustomStampListViewBackgroundColorProperty =
            BindableProperty.Create(nameof(CustomStampListViewBackgroundColor), typeof(Color), typeof(CustomStampListView), Color.FromArgb("#EEE8F4"));

        // Bindable property for the text color of the custom stamp list view
        private static readonly BindableProperty CustomStampListViewTextColorProperty =
            BindableProperty.Create(nameof(CustomStampListViewTextColor), typeof(Color), typeof(CustomStampListView), Color.FromArgb("#49454F"));
        #endregion

        #region Private variables

        // Stores the custom stamp items to display in the list view
        private SfListView customStampListView = null!;

        // Track the extended height of the list view when new custom stamps are added
		private int? extendedHeight = 0;
        #endregion

        #region Properties

        // Stores the type of stamp being used
        internal StampType StampType { get; set; }

        // Holds reference to the current stamp data context
        internal StampsData StampsData { get; set; }

        // Indicates if the stamp list view is added to the visual tree
        internal bool IsAddedInView { get; set; }

        // Stores custom stamp data if the user selects a custom stamp
        internal StandardStamps CustomStampData { get; set; }

        // Flag to indicate if a custom stamp is selected
        internal bool CustomStamp { get; set; }

        private SfPdfViewer pdfViewer { get; set; }
        #endregion

        #region Constructor
        // Constructor to initialize the CustomStampListView with a reference to the PDF viewer
        public CustomStampListView(SfPdfViewer pdfViewer)
        {
            // Theme resources are loaded before any colors are read, so the background assigned
            // below picks up the theme value rather than only the default.
            ApplyDynamicStyles();
            // Initialize the stamps data and subscribe to collection changes in CustomStampItems
            this.StampsData = new StampsData();
            // The collection handler keeps the toolbar icon state and this view's height in step
            // with the stamp count, so it must be attached before any item is added.
            if (this.StampsData.CustomStampItems != null)
                this.StampsData.CustomStampItems.CollectionChanged += CustomStampItems_CollectionChanged;

            // Store reference to the PDF viewer and set initial properties
            this.pdfViewer = pdfViewer;
            // Bindings use paths relative to StampsData, so the list's ItemsSource binding depends
            // on this context being set first.
            this.BindingContext = StampsData;
            this.IsVisible = false;
            
            // Set up border properties for the stamp list view
            this.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4) };
            this.BackgroundColor = CustomStampListViewBackgroundColor;
            // Any property change on this border passes through the handler, which clears the list
            // selection whenever visibility toggles.
            this.PropertyChanged += CustomStampMenu_PropertyChanged;
            this.Stroke = Color.FromArgb("#33000000");
            this.Padding = new Thickness(0, 4, 0, 4);
            this.WidthRequest = 290;
            this.Shadow = new Shadow
            {
                Brush = Colors.Black,
                Offset = new Point(0, 0),
                Radius = 4,
                Opacity = 0.3f
            };
            // Initialize the list view and configure its properties
            customStampListView = new SfListView()
            {
                ItemSize = 44,
                BackgroundColor = CustomStampListViewBackgroundColor,
            };

            // Bind the items source of the list view to the custom stamp items
            customStampListView.SetBinding(SfListView.ItemsSourceProperty, nameof(StampsData.CustomStampItems));

            // Attach event handlers for item tap and long press
            customStampListView.ItemTapped += CustomStampListView_ItemTapped;
            customStampListView.ItemLongPress += CustomStampListView_ItemLongPress;
            customStampListView.ItemsLayout = new Syncfusion.Maui.ListView.GridLayout()
            {
                SpanCount = 1,
            };
            // Define the item template for the list view
            customStampListView.ItemTemplate = new DataTemplate(() =>
            {
                // Create a border for each item with a dynamic border color
                var selectionBorder = new Border
                {
                    StrokeThickness = 2,
                    HorizontalOptions = LayoutOptions.Start,
                    Padding = new Thickness(10, 0, 10, 0),
                };

                // Set up bindings for the selection border's properties
                selectionBorder.SetBinding(Border.StrokeProperty, nameof(StandardStamps.BorderColor));
                // Row height comes from each stamp item, so the per-item height step used when
                // resizing assumes these values stay consistent with it.
                selectionBorder.SetBinding(HeightRequestProperty, nameof(StandardStamps.BorderHeight));
                selectionBorder.SetBinding(BackgroundProperty, nameof(StandardStamps.BorderBackground));

                // Create a label to display the stamp text with styling
                var labelText = new Label
                {
                    CharacterSpacing = 0.1,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAutoScalingEnabled = false,
                    FontAttributes = FontAttributes.Bold,
                };

                // Bind the label's properties to custom stamp properties
                labelText.SetBinding(Label.TextProperty, nameof(StandardStamps.LabelText));
                labelText.SetBinding(Label.TextColorProperty, nameof(StandardStamps.LabelTextColor));

                selectionBorder.Content = labelText;

                // Wrap the selection border and label in another border for selection highlighting
                var selectionHighlightBorder = new Border
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    Stroke = Colors.Transparent,
                    StrokeThickness = 0,
                    Padding = new Thickness(10, 4, 10, 4),
                    Content = selectionBorder
                };

                // Bind the stroke color and stroke width for selection highlighting
                selectionHighlightBorder.SetBinding(Border.StrokeProperty, nameof(StandardStamps.SelectionBorderColor));
                selectionHighlightBorder.SetBinding(Border.StrokeThicknessProperty, nameof(StandardStamps.SelectionStrokeWidth));

                // Wrap selectionHighlightBorder in another grid for delete button
                var grid = new StampListItemView(selectionHighlightBorder);

                // Attach event handlers for delete button click
                grid.DeleteClicked += Grid_DeleteClicked;

                // Every row is its own StampListItemView, whose binding context becomes the stamp
                // item; the delete handler relies on that to find which stamp to remove.
                return new ViewCell { View = grid };
            });

            // Set the content of the stamp list view to the list view
            this.Content = customStampListView;
            this.pdfViewer = pdfViewer;

        }
        #endregion


        #region Event Handlers

        // Event handler for when the delete button is clicked
        private void Grid_DeleteClicked(object? sender, EventArgs e)
        {
            // The sender is the row grid, and its binding context is the stamp to delete.
            if (sender is Grid grid && grid.BindingContext is StandardStamps customStamp)
            {
                // If the stamp being deleted is the one the viewer last created, that reference is
                // cleared so the viewer does not keep a stamp that is no longer in the list.
                if (pdfViewer?.CreatedCustomStamp == customStamp)
                {
                    pdfViewer.CreatedCustomStamp = null;
                }
                this.StampsData?.CustomStampItems?.Remove(customStamp);
            }
            // Checked even when the sender did not match, so an empty list always hides the popup
            // after a delete click.
            if (this.StampsData?.CustomStampItems is { Count: 0 })
            {
                this.IsVisible = false;
            }
        }

        // Event handler for when the collection of custom stamp items changes
        private void CustomStampItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // The toolbar icon is enabled only while at least one custom stamp exists; a cleared
            // or emptied collection disables it.
            if (pdfViewer?.StampContextMenu?.CustomStampIcon != null)
            {
                if ((sender as ObservableCollection<StandardStamps>)?.Count > 0)
                {
                    pdfViewer.StampContextMenu.CustomStampIcon.IsEnabled = true;
                }
                else
                {
                    pdfViewer.StampContextMenu.CustomStampIcon.IsEnabled = false;
                }
            }
            // Adjust the height of the list view when new items are added or removed
            if (e.Action == NotifyCollectionChangedAction.Add && pdfViewer != null)
            {
                // Adjust the height of the list view when new items are added or removed
                if (HeightRequest < pdfViewer.Bounds.Height / 1.5)
                {
                    // Height grows by one row per added stamp until it reaches two thirds of the
                    // viewer height. A first item starts the popup at 52, padding included; later
                    // items add 47 each, giving 52, 99, 146 and so on.
                    if(HeightRequest <= 0)
                    {
                        HeightRequest = 52;
                    }
                    else
                    {
                        HeightRequest += 47;
                    }
                }
                else
                {
                    // Past the height cap the popup no longer grows. The extra height is counted
                    // here instead, so later removals shrink the count before they shrink the
                    // popup.
                    extendedHeight = extendedHeight == null ? null : extendedHeight + 47;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removals first use up any height counted beyond the cap. Only when none is left
                // does the visible height drop by one row.
                if (extendedHeight != null && extendedHeight > 0)
                {
                    extendedHeight = extendedHeight == null ? null : extendedHeight - 47;
                }
                else
                {
                    extendedHeight = 0;
                    HeightRequest -= 47;
                }
            }
        }

        // Event handler for when an item in the list view is tapped
        private void CustomStampListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            // Change mode to be stamp
            if (pdfViewer != null)
                pdfViewer.AnnotationMode = AnnotationMode.Stamp;

            // Get the tapped stamp item
            var customStamp = (StandardStamps)e.DataItem;
            // The tapped stamp and the flag are kept on this view so the viewer can place this
            // stamp on the next tap in Stamp mode.
            CustomStampData = customStamp!;
            CustomStamp = true;

            // Hide the custom stamp list view
            this.IsVisible = false;

            // If no localized string is found, the hint falls back to the fixed English text.
            pdfViewer?.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStampToastMessage") ?? "Tap to add the Stamp", LayoutOptions.Center);

            // On desktop the stamp options panel is closed too, so the page is clear for placing
            // the stamp.
            if(pdfViewer?.StampMoreOptionLayoutViewDesktop != null && pdfViewer?.StampMoreOptionLayoutViewDesktop.IsVisible == true)
            {
                pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible = false;
            }

        }

        //handling item deselection when we select another stamp menu option
        private void CustomStampMenu_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Both showing and hiding clear the selection, so reopening the popup never shows a
            // stale highlight and the same stamp can be tapped again.
            if (e.PropertyName == "IsVisible" && customStampListView != null)
            {
                customStampListView.SelectedItem = null;
            }
        }

        // Event handler for when an item in the list view is long-pressed
        private void CustomStampListView_ItemLongPress(object? sender, ItemLongPressEventArgs e)
        {
        }
        #endregion

        #region Theming

        // Property to hold the background color of the custom stamp list view
        internal Color CustomStampListViewBackgroundColor
        {
            get => (Color)GetValue(CustomStampListViewBackgroundColorProperty);
            set => SetValue(CustomStampListViewBackgroundColorProperty, value);
        }

        // Property to get or set the color of the text used in the pdfViewer.
        internal Color CustomStampListViewTextColor
        {
            get => (Color)GetValue(CustomStampListViewTextColorProperty);
            set => SetValue(CustomStampListViewTextColorProperty, value);
        }

        //Method to apply theming to the dynamic view.
        private void ApplyDynamicStyles()
        {
            // Registers this element with the theme system under the viewer's theme key, which
            // leads to OnControlThemeChanged being invoked.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Dynamic resources replace the default colors and follow later theme switches.
            SetDynamicResource(CustomStampListViewBackgroundColorProperty, "SfPdfViewerStampListViewBackgroundColor");
            SetDynamicResource(CustomStampListViewTextColorProperty, "SfPdfViewerStampListViewTextColor");

        }

        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            // Intentionally left blank
        }
        #endregion


        #region Clear Resource

        // Clears the resources used by the UiElement
        internal void DisposeItem()
        {
            // Breaks references to the viewer, the data and the list so the disposed popup does
            // not keep them alive. The view cannot be used after this.
            this.CustomStampData = null!;
            if (customStampListView != null)
            {
                customStampListView.ItemTapped -= CustomStampListView_ItemTapped;
                customStampListView.ItemLongPress -= CustomStampListView_ItemLongPress;
                customStampListView.Children.Clear();
                customStampListView.ItemsSource = null;
                customStampListView = null!;
            }
            this.StampsData = null!;
            pdfViewer = null!;

        }
        #endregion
    }
}

/*
 * Builds and drives the desktop primary toolbar of the PDF viewer. The constructor feeds three
 * name-to-icon dictionaries through AddItems, which creates one view per entry and places it in
 * the leading, middle or trailing list of the scrollable toolbar. It also records it in the Items
 * mirror and keeps references to the views other code needs. Taps are routed by item name in
 * TopToolbar_Tapped to viewer commands and to popups: zoom list, layout options, search dialog,
 * outline and the annotations toolbar. Those popups are anchored under their icons and re-anchored
 * by Icon_PropertyChanged. A page-number entry is kept in step with the viewer's page through a
 * property-changed hook and validated on Completed. DisposeItem unhooks events and drops every
 * view and toolbar reference.
 */
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The class which extends the <see cref="Toolbar"/> and adds the primary toolbar for the PDF Viewer.
    /// </summary>
    internal class PrimaryToolbarViewDesktop : Toolbar
    {
        /// <summary>
        /// The pdf viewer.
        /// </summary>
        private SfPdfViewer? pdfViewer;

        /// <summary>
        /// To hold the current selected icon item.
        /// </summary>
        private View? iconView;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimaryToolbarViewDesktop"/> class.
        /// </summary>
        /// <param name="pdfviewer">The pdfviewer.</param>
        internal PrimaryToolbarViewDesktop(SfPdfViewer pdfviewer)
        {
            // Names the toolbar, stores the viewer and subscribes to all of its property changes
            // so the page entry can be refilled whenever it has been left empty.
            this.Name = "PrimaryToolbar";
            this.pdfViewer = pdfviewer;
            this.pdfViewer.PropertyChanged += Pdfviewer_PropertyChanged;

            // The leading and trailing collections must exist before AddItems runs, because
            // AddItems adds to them with a null-conditional call that would otherwise drop the
            // items silently.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.TrailingItems = new ObservableCollection<SfToolbarItem>();
                this.ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            }

            // The mirror collection is created before any AddItems call, since AddItems registers
            // each new view through Items?.AddExistingItem and would skip registration while Items
            // is null.
            Items = new ToolbarItemCollection(this);
            // Keys are the display names that TopToolbar_Tapped later compares against; values
            // pick the glyph or the special view kind. Dictionary.Add throws on a duplicate key,
            // so every key in each dictionary must be distinct.
            Dictionary<string, string> leadingDefaultToolbarItems = new Dictionary<string, string>();
            leadingDefaultToolbarItems.Add(this.undoText, ToolbarMaterialFontName.Undo);
            leadingDefaultToolbarItems.Add(this.redoText, ToolbarMaterialFontName.Redo);
            // Leading items: undo and redo, both hidden on creation by AddItems.
            this.AddItems(leadingDefaultToolbarItems, true, false);

            // Middle items: page navigation, page entry and count, zoom and annotations. Each
            // separator gets its own key ("ZoomIconSeparator", "AnnotationSeparator"), while the
            // value "Separator" is what makes AddItems build a separator view.
            Dictionary<string, string> defaultToolbarItems = new Dictionary<string, string>();
            defaultToolbarItems.Add(this.previousPageText, ToolbarMaterialFontName.PreviousPage);
            defaultToolbarItems.Add(this.nextPageText, ToolbarMaterialFontName.NextPage);
            // The value "PageEntry" makes AddItems build the text-input layout holding the
            // page-number entry instead of an icon.
            defaultToolbarItems.Add(this.pageNumberEntryText, "PageEntry");
            defaultToolbarItems.Add("PageCountSeparator", "PageCountSeparator");
            defaultToolbarItems.Add(this.pageCountText, "PageCount");
            defaultToolbarItems.Add("ZoomIconSeparator", "Separator");
            defaultToolbarItems.Add(this.zoomModeText, "ZoomPercentage");
            defaultToolbarItems.Add("AnnotationSeparator", "Separator");
            defaultToolbarItems.Add(this.annotationsText, ToolbarMaterialFontName.Annotation);
            this.AddItems(defaultToolbarItems, false, false);

            // Trailing items: print, outline, search and page layout, with separators between
            // groups.
            Dictionary<string, string> trailingDefaultToolbarItems = new Dictionary<string, string>();
            trailingDefaultToolbarItems.Add(this.printText, ToolbarMaterialFontName.Print);
            trailingDefaultToolbarItems.Add("PrintSeparator", "Separator");
            trailingDefaultToolbarItems.Add(this.outlineText, ToolbarMaterialFontName.Bookmark);
            trailingDefaultToolbarItems.Add(this.searchText, ToolbarMaterialFontName.Search);
            trailingDefaultToolbarItems.Add("MoreOptionSeparator", "Separator");
            trailingDefaultToolbarItems.Add(this.pageLayoutModeText, ToolbarMaterialFontName.PageSettings);
            this.AddItems(trailingDefaultToolbarItems, false, true);

            if (this.ScrollableToolbar != null)
            {
                // Tap, touch and long-press handlers are attached only after all items exist;
                // DisposeItem removes these same three handlers.
                this.ScrollableToolbar.Background = this.pdfViewer.ToolbarDesktopBackgroundColor;
                this.ScrollableToolbar.Tapped += this.TopToolbar_Tapped;
                this.ScrollableToolbar.Touch += this.TopToolbar_Touch;
                this.ScrollableToolbar.LongPressed += this.TopToolbar_LongPressed;
            }

            // All created icons start disabled and stay so until EnablePrimaryToolbarIcons is
            // called.
            DisablePrimaryToolbarIcons();
        }

        /// <summary>
        /// Gets or sets the undo view.
        /// </summary>
        internal SfToolbarItem? UndoView { get; set; }

        /// <summary>
        /// Gets or sets the redo view.
        /// </summary>
        internal SfToolbarItem? RedoView { get; set; }

        /// <summary>
        /// Gets or sets the previous page view.
        /// </summary>
        internal View? PreviousPage { get; set; }

        /// <summary>
        /// Gets or sets the next page view.
        /// </summary>
        internal View? NextPage { get; set; }

        /// <summary>
        /// Gets or sets the search view.
        /// </summary>
        internal View? Search { get; set; }

        /// <summary>
        /// Gets or sets the bookmark view.
        /// </summary>
        internal View? Bookmark { get; set; }

        /// <summary>
        /// Gets or sets the page view mode view.
        /// </summary>
        internal View? PageViewMode { get; set; }

        /// <summary>
        /// Gets or sets the annotation view.
        /// </summary>
        internal View? AnnotationIcon { get; set; }

        /// <summary>
        /// Gets or sets the print view.
        /// </summary>
        internal View? Print { get; set; }

        /// <summary>
        /// Gets or sets the zoom in view.
        /// </summary>
        internal View? ZoomIn { get; set; }

        /// <summary>
        /// Gets or sets the zoom out view.
        /// </summary>
        internal View? ZoomOut { get; set; }

        /// <summary>
        /// Gets or sets the select view.
        /// </summary>
        internal SfToolbarItem? SelectView { get; set; }

        /// <summary>
        /// Gets or sets the the eraser view.
        /// </summary>
        internal SfToolbarItem? EraserView { get; set; }

        /// <summary>
        /// The page entry.
        /// </summary>
        private CustomizedEntry? pageEntry;

        /// <summary>
        /// The undo text.
        /// </summary>
        private string undoText = "Undo";

        /// <summary>
        /// The redo text.
        /// </summary>
        private string redoText = "Redo";


        /// <summary>
        /// The previous page text.
        /// </summary>
        private string previousPageText = "Previous page";

        /// <summary>
        /// The next page text.
        /// </summary>
        private string nextPageText = "Next page";

        /// <summary>
        /// The page number entry text.
        /// </summary>
        private string pageNumberEntryText = "Page number entry";

        /// <summary>
        /// The page count text.
        /// </summary>
        private string pageCountText = "Page count";

        /// <summary>
        /// The zoom mode.
        /// </summary>
        private string zoomModeText = "Zoom mode";

        /// <summary>
        /// The annotations text.
        /// </summary>
        private string annotationsText = "Annotations";

        /// <summary>
        /// The print text.
        /// </summary>
        private string printText = "Print";

        /// <summary>
        /// The outline text.
        /// </summary>
        private string outlineText = "Outline";

        /// <summary>
        /// The search text.
        /// </summary>
        private string searchText = "Search";

        /// <summary>
        /// The page layout mode text.
        /// </summary>
        private string pageLayoutModeText = "Page layout mode";

        /// <summary>
        /// Function to track the changes of pdf viewer property
        /// </summary>
        /// <param name="sender">sender instance</param>
        /// <param name="e">event args</param>
        private void Pdfviewer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts to any viewer property, but only when the entry text is empty, so it never
            // overwrites a number the user is typing. An emptied entry is refilled with the
            // current page number.
            if (pdfViewer != null && pageEntry != null && pageEntry.Text == string.Empty)
            {
                // The update is dispatched through the viewer, so the entry text is set on the
                // viewer's dispatcher rather than on the thread that raised the change.
                DispatcherUtils.Dispatch(this.pdfViewer, () =>
                {
                    // Checked again inside the callback because DisposeItem may have nulled the
                    // viewer or the entry before the dispatched work runs.
                    if (pdfViewer != null && pageEntry != null)
                        pageEntry.Text = this.pdfViewer.PageNumber.ToString();
                });
            }
        }

        /// <summary>
        /// Function to update page entry
        /// </summary>
        internal void UpdatePageEntry()
        {
            // Unlike the property-changed hook, this refreshes the entry unconditionally,
            // replacing whatever text it holds with the viewer's current page number.
            if (pdfViewer != null && pageEntry != null)
            {
                DispatcherUtils.Dispatch(this.pdfViewer, () =>
                {
                    if (pdfViewer != null && pageEntry != null)
                        pageEntry.Text = this.pdfViewer.PageNumber.ToString();
                });
            }
        }

        /// <summary>
        /// Method to clear the resources
        /// </summary>
        internal void DisposeItem()
        {
            // Event handlers are removed first, so no tap, touch or text event reaches this object
            // while its views are being torn down.
            if (ScrollableToolbar != null)
            {
                ScrollableToolbar.Tapped -= this.TopToolbar_Tapped;
                ScrollableToolbar.Touch -= this.TopToolbar_Touch;
                ScrollableToolbar.LongPressed -= this.TopToolbar_LongPressed;
            }

            if (pageEntry != null)
            {
                pageEntry.TextChanged -= this.PageEntry_TextChanged;
                pageEntry.Completed -= this.PageEntry_Completed;
            }

            // Detaching from the viewer stops Pdfviewer_PropertyChanged from dispatching work
            // against an entry that is about to be nulled.
            if (pdfViewer != null)
                pdfViewer.PropertyChanged -= Pdfviewer_PropertyChanged;
            // Each SfToolbarItem has its View cleared before the lists are emptied, so the item
            // wrappers no longer hold the icon views.
            if (ScrollableToolbar?.TrailingItems != null && ScrollableToolbar.LeadingItems != null && ScrollableToolbar.Items != null)
            {
                for (int i = 0; i < ScrollableToolbar.TrailingItems.Count; i++)
                {
                    SfToolbarItem? j = ScrollableToolbar.TrailingItems[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }

                for (int i = 0; i < ScrollableToolbar.LeadingItems.Count; i++)
                {
                    SfToolbarItem? j = ScrollableToolbar.LeadingItems[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }

                for (int i = 0; i < ScrollableToolbar.Items.Count; i++)
                {
                    SfToolbarItem? j = ScrollableToolbar.Items[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }
            }

            // After the lists are emptied, the collection properties themselves are set to null
            // and the toolbar's children are removed.
            ScrollableToolbar?.Items?.Clear();
            ScrollableToolbar?.TrailingItems?.Clear();
            ScrollableToolbar?.LeadingItems?.Clear();

            if (ScrollableToolbar?.Items != null)
            {
                ScrollableToolbar.Items = null;
            }

            if (ScrollableToolbar?.TrailingItems != null)
            {
                ScrollableToolbar.TrailingItems = null;
            }

            if (ScrollableToolbar?.LeadingItems != null)
            {
                ScrollableToolbar.LeadingItems = null;
            }

            ScrollableToolbar?.Children.Clear();
            ScrollableToolbar?.Clear();
            // The platform handler is disconnected before Dispose, and the field is then nulled so
            // later null-conditional calls in this class become no-ops.
            ScrollableToolbar?.Handler?.DisconnectHandler();
            ScrollableToolbar?.Dispose();
            ScrollableToolbar = null;

            // The fixed toolbar goes through the same steps: detach views, clear the three lists,
            // clear the toolbar, then drop the reference.
            if (FixedToolbar?.TrailingItems != null && FixedToolbar.LeadingItems != null && FixedToolbar.Items != null)
            {
                for (int i = 0; i < FixedToolbar.TrailingItems.Count; i++)
                {
                    SfToolbarItem? j = FixedToolbar.TrailingItems[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }

                for (int i = 0; i < FixedToolbar.LeadingItems.Count; i++)
                {
                    SfToolbarItem? j = FixedToolbar.LeadingItems[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }

                for (int i = 0; i < FixedToolbar.Items.Count; i++)
                {
                    SfToolbarItem? j = FixedToolbar.Items[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }
            }

            FixedToolbar?.Items?.Clear();
            FixedToolbar?.TrailingItems?.Clear();
            FixedToolbar?.LeadingItems?.Clear();
            FixedToolbar?.Clear();
            FixedToolbar = null;

            // The overlay toolbar is torn down the same way as the fixed toolbar.
            if (OverlayToolbar?.TrailingItems != null && OverlayToolbar.LeadingItems != null && OverlayToolbar.Items != null)
            {
                for (int i = 0; i < OverlayToolbar.TrailingItems.Count; i++)
                {
                    SfToolbarItem? j = OverlayToolbar.TrailingItems[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }

                for (int i = 0; i < OverlayToolbar.LeadingItems.Count; i++)
                {
                    SfToolbarItem? j = OverlayToolbar.LeadingItems[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }

                for (int i = 0; i < OverlayToolbar.Items.Count; i++)
                {
                    SfToolbarItem? j = OverlayToolbar.Items[i];
                    if (j != null && j.View != null)
                        j.View = null;
                }
            }

            OverlayToolbar?.Items?.Clear();
            OverlayToolbar?.TrailingItems?.Clear();
            OverlayToolbar?.LeadingItems?.Clear();
            OverlayToolbar?.Clear();
            OverlayToolbar = null;

            // Every cached view reference is dropped, including the hovered icon and the page
            // entry, so the handlers that test these fields return early.
            FixedToolbarView = null;
            iconView = null;
            UndoView = null;
            RedoView = null;
            SelectView = null;
            EraserView = null;
            this.pageEntry = null;
            PreviousPage = null;
            NextPage = null;
            Search = null;
            Bookmark = null;
            PageViewMode = null;
            AnnotationIcon = null;
            Print = null;
            ZoomIn = null;
            ZoomOut = null;
            for (int i = 0; i < Items?.toolbarItems?.Count; i++)
            {
                ToolbarItem? toolbarItem = Items?.toolbarItems[i];
                Items?.toolbarItems.Remove(toolbarItem);
            }

            // Empties the mirror list before the mirror collection itself is released.
            Items?.toolbarItems.Clear();
            Items = null;
            this.Name = null;
            // With pdfViewer null, AddItems, the tap and touch handlers and the page-entry
            // handlers all stop at their null checks.
            this.pdfViewer = null;
        }

        /// <summary>
        /// Method to add toolbar items in the onscreen top toolbar
        /// </summary>
        /// <param name="ToolbarIconsItems">The toolbarIcons items</param>
        /// <param name="isLeadingItems">to add item in leading items</param>
        /// <param name="isTrailing">to add item in trailing items</param>
        internal void AddItems(Dictionary<string, string> ToolbarIconsItems, bool isLeadingItems, bool isTrailing)
        {
            // Walks each name-to-icon pair, builds one view for it and appends it to exactly one
            // of the three lists chosen by the two flags. isLeadingItems wins over isTrailing, and
            // with both false the view goes to the middle list.
            foreach (var ToolbarIconsItem in ToolbarIconsItems)
            {
                // Without a viewer no colors or bindings can be read, so the whole remaining batch
                // is abandoned rather than a single entry skipped.
                if (pdfViewer == null)
                {
                    return;
                }

                View? iconView;
                // Separator, zoom, page entry, page-count slash and page count are detected first.
                // Among them, zoom and the navigation buttons are matched by key, the rest by
                // value. Anything else becomes a plain glyph button.
                if (ToolbarIconsItem.Value.Equals("Separator"))
                {
                    iconView = new SeparatorView(true);
                    if (iconView is SeparatorView separatorView)
                        separatorView.Color = pdfViewer.PrimaryToolbarViewDesktopSeparatorColor;

                    iconView.Margin = new Thickness(0, 16, 0, 16);
                }
                else if (ToolbarIconsItem.Key.Equals(this.zoomModeText))
                {
                    // The zoom item shows a dropdown glyph next to a text label, and that label
                    // carries the zoom percentage.
                    iconView = new ToolbarIconWithDropdownforZoomPercentage(ToolbarIconsItem.Value);

                    if (iconView is ToolbarIconWithDropdownforZoomPercentage iconWithDropdown)
                    {
                        ZoomFactorPercentageConverter converter = new ZoomFactorPercentageConverter();
                        // The label text follows the viewer's ZoomFactor through the converter, so
                        // it updates on every zoom change without code here.
                        Binding zoomPercentageBinding = new Binding("ZoomFactor", BindingMode.Default, converter, null, null, source: this.pdfViewer);
                        iconWithDropdown.TextLabel.SetBinding(Label.TextProperty, zoomPercentageBinding);
                    }
                }
                else if (ToolbarIconsItem.Value.Equals("PageEntry"))
                {
                    // Builds the entry layout and, as a side effect, assigns the pageEntry field
                    // and its text and completion handlers.
                    iconView = PageEntryLayout();
                }
                else if (ToolbarIconsItem.Value.Equals("PageCountSeparator"))
                {
                    // The slash label between the entry and the page count is plain text, not a
                    // button.
                    iconView = new Label()
                    {
                        Margin = new(4, 16, 4, 16),
                        TextColor = pdfViewer.ToolbarDesktopTextColor,
                        FontSize = 16,
                        FontAutoScalingEnabled = false,
                        FontFamily = "MauiMaterialAssets",
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = "/",
                    };

                    // The state names "Normal" and "Disabled" are the common state names MAUI
                    // switches on IsEnabled. When DisablePrimaryToolbarIcons runs, the label
                    // therefore drops to half opacity.
                    var commonStates = new VisualStateGroup
                    {
                        Name = "CommonStates"
                    };

                    var normalState = new VisualState
                    {
                        Name = "Normal",
                    };
                    normalState.Setters.Add(new Setter { Property = Label.OpacityProperty, Value = 1 });

                    var disabledState = new VisualState
                    {
                        Name = "Disabled",
                    };
                    disabledState.Setters.Add(new Setter { Property = Label.OpacityProperty, Value = 0.5 });

                    commonStates.States.Add(normalState);
                    commonStates.States.Add(disabledState);
                    VisualStateManager.SetVisualStateGroups(iconView, [commonStates]);
                }
                else if (ToolbarIconsItem.Value.Equals("PageCount"))
                {
                    iconView = new Label()
                    {
                        Margin = new(0, 16, 16, 16),
                        TextColor = pdfViewer.ToolbarDesktopTextColor,
                        FontSize = 16,
                        FontAutoScalingEnabled = false,
                        FontFamily = "MauiMaterialAssets",
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                    };

                    // The count label is bound to the viewer's PageCount, so it changes on
                    // document load without manual updates.
                    iconView.SetBinding(Label.TextProperty, new Binding("PageCount", BindingMode.Default, null, null, null, source: this.pdfViewer));

                    var commonStates = new VisualStateGroup
                    {
                        Name = "CommonStates"
                    };

                    var normalState = new VisualState
                    {
                        Name = "Normal",
                    };
                    normalState.Setters.Add(new Setter { Property = Label.OpacityProperty, Value = 1 });

                    var disabledState = new VisualState
                    {
                        Name = "Disabled",
                    };
                    disabledState.Setters.Add(new Setter { Property = Label.OpacityProperty, Value = 0.5 });

                    commonStates.States.Add(normalState);
                    commonStates.States.Add(disabledState);
                    VisualStateManager.SetVisualStateGroups(iconView, [commonStates]);
                }
                else if (ToolbarIconsItem.Key.Equals(this.previousPageText))
                {
                    // The previous-page button gets a 140-unit left margin, which sets the
                    // navigation group apart from the items before it. The view is kept in
                    // PreviousPage for other code.
                    iconView = new ToolbarButtonIcon(ToolbarIconsItem.Value, null, null)
                    {
                        Margin = new(140, 8, 4, 8)
                    };
                    this.PreviousPage = iconView;
                }
                else if (ToolbarIconsItem.Key.Equals(this.nextPageText))
                {
                    iconView = new ToolbarButtonIcon(ToolbarIconsItem.Value, null, null)
                    {
                        Margin = new(4, 8, 4, 8)
                    };
                    this.NextPage = iconView;
                }
                else
                {
                    iconView = new ToolbarButtonIcon(ToolbarIconsItem.Value, null, null)
                    {
                        Margin = new(4, 8, 4, 8)
                    };
                }

                // Every created view reports property changes, including layout changes to X and
                // Width. Icon_PropertyChanged uses these to keep open popups anchored to their
                // icons.
                iconView.PropertyChanged += Icon_PropertyChanged;

                // If the scrollable toolbar is missing, the view is built but neither placed nor
                // registered in the mirror.
                if (ScrollableToolbar != null)
                {
                    if (isLeadingItems)
                    {
                        ScrollableToolbar.LeadingItems?.Add(new SfToolbarItem { View = iconView, Name = ToolbarIconsItem.Key });
                        if (ToolbarIconsItem.Key.Equals(this.undoText))
                        {
                            iconView.IsVisible = false;
                            // The item just added is the last one in the leading list, so UndoView
                            // and RedoView reference the SfToolbarItem wrapper rather than the
                            // bare view.
                            this.UndoView = ScrollableToolbar?.LeadingItems != null ? ScrollableToolbar.LeadingItems[ScrollableToolbar.LeadingItems.Count - 1] : null;
                        }

                        if (ToolbarIconsItem.Key.Equals(this.redoText))
                        {
                            iconView.IsVisible = false;
                            this.RedoView = ScrollableToolbar?.LeadingItems != null ? ScrollableToolbar.LeadingItems[ScrollableToolbar.LeadingItems.Count - 1] : null;
                        }

                        // An entry keyed "FileSeparator" placed in the leading list is hidden at
                        // creation as well.
                        if (ToolbarIconsItem.Key.Equals("FileSeparator"))
                        {
                            iconView.IsVisible = false;
                        }
                    }
                    else if (isTrailing)
                    {
                        // Trailing views that other code needs to reach are captured by key before
                        // the item is appended.
                        if (ToolbarIconsItem.Key.Equals(this.searchText))
                        {
                            this.Search = iconView;
                        }

                        if (ToolbarIconsItem.Key.Equals(this.pageLayoutModeText))
                        {
                            this.PageViewMode = iconView;
                        }

                        if (ToolbarIconsItem.Key.Equals(this.outlineText))
                        {
                            this.Bookmark = iconView;
                        }

                        if (ToolbarIconsItem.Key.Equals(this.printText))
                        {
                            this.Print = iconView;
                        }

                        ScrollableToolbar.TrailingItems?.Add(new SfToolbarItem { View = iconView, Name = ToolbarIconsItem.Key });
                    }
                    else
                    {
                        if (ToolbarIconsItem.Key.Equals(this.annotationsText))
                        {
                            this.AnnotationIcon = iconView;
                        }

                        // Middle items go into the toolbar's main Items list; only the annotations
                        // view is kept as a property.
                        ScrollableToolbar.Items?.Add(new SfToolbarItem { View = iconView, Name = ToolbarIconsItem.Key });
                    }

                    // Each placed view is also wrapped in a ToolbarItem under the same key and
                    // added to the mirror collection, whatever list it went into.
                    ToolbarItem toolbarItem = new ToolbarItem(iconView, ToolbarIconsItem.Key);
                    Items?.AddExistingItem(toolbarItem);
                }
            }
        }

        /// <summary>
        /// The Icon Property Change event.
        /// </summary>
        /// <param name="sender">The Sender.</param>
        /// <param name="e">The event.</param>
        private void Icon_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Each open popup is re-anchored to the current position of its icon. The icon is
            // looked up by name in the same list AddItems put it in: search and layout in
            // trailing, zoom in the middle list.
            if (pdfViewer != null && pdfViewer.SearchDialog != null && pdfViewer.SearchDialog.IsVisible)
            {
                var element = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == searchText)?.View;
                if (element != null)
                {
                    // Before layout, X or Width is zero, and anchoring then would place the popup
                    // from a meaningless position, so that case is skipped.
                    if (element.X > 0 && element.Width > 0)
                    {
                        // Right-aligns the dialog with the icon: an icon at X 900 with width 40
                        // ends at 940, so the dialog starts at 940 minus SearchDialogWidth and
                        // sits just below the toolbar height.
                        pdfViewer.SearchDialog.Margin = new Thickness(element.X + element.Width - ToolbarConstants.SearchDialogWidth, ToolbarConstants.TopToolbarDesktopHeight, 0, 0);
                    }
                }
            }

            if (pdfViewer != null && pdfViewer.PageSizeListView != null && pdfViewer.PageSizeListView.IsVisible)
            {
                var element = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == zoomModeText)?.View;
                if (element != null)
                {
                    if (element.X > 0 && element.Width > 0)
                    {
                        // The page-size list starts 175 units left of the zoom item's right edge;
                        // with X 400 and width 90 its left margin is 315. It is raised 8 units
                        // above the toolbar's bottom.
                        pdfViewer.PageSizeListView.Margin = new Thickness(element.X + element.Width - 175, ToolbarConstants.TopToolbarDesktopHeight - 8, 0, 0);
                    }
                }
            }

            if (pdfViewer != null && pdfViewer.ViewModeOptionsDesktop != null && pdfViewer.ViewModeOptionsDesktop.IsVisible)
            {
                var element = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == pageLayoutModeText)?.View;
                if (element != null)
                {
                    if (element.X > 0 && element.Width > 0)
                    {
                        // The layout options start 205 units left of the icon's right edge, so X
                        // 1000 and width 40 give a left margin of 835.
                        pdfViewer.ViewModeOptionsDesktop.Margin = new Thickness(element.X + element.Width - 205, ToolbarConstants.TopToolbarDesktopHeight, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Unfocus page entry.
        /// </summary>
        internal void UnfocusPageEntry()
        {
            // Removing focus lets the user leave the entry without Completed firing from this
            // method.
            if (this.pageEntry != null)
            {
                this.pageEntry.Unfocus();
            }
        }

        /// <summary>
        /// Method to create page entry layout.
        /// </summary>
        /// <returns>SfTextInputLayout.</returns>
        private SfTextInputLayout PageEntryLayout()
        {
            // A filled text-input layout 58 wide and 40 high frames the page-number entry; its
            // padding lifts the content 4 units.
            SfTextInputLayout entryLayout = new SfTextInputLayout()
            {
                WidthRequest = 58D,
                MaximumHeightRequest = 40D,
                MinimumHeightRequest = 40D,
                ContainerBackground = Colors.Transparent,
                OutlineCornerRadius = 4,
                HeightRequest = 34D,
                FocusedStrokeThickness = 1,
                ReserveSpaceForAssistiveLabels = false,
                Padding = new Thickness(0, -4, 0, 0),
                InputViewPadding = new Thickness(0, 0, 5, 0),
                ContainerType = ContainerType.Filled
            };

            // Normal uses the viewer's entry text color as the stroke, Focused switches to the
            // focused color, and Disabled halves the opacity. The stroke setters are added only
            // when a viewer is present.
            var commonStates = new VisualStateGroup
            {
                Name = "CommonStates"
            };

            var normalState = new VisualState
            {
                Name = "Normal",
            };
            if (this.pdfViewer != null)
                normalState.Setters.Add(new Setter { Property = SfTextInputLayout.StrokeProperty, Value = this.pdfViewer.PrimaryToolbarViewDesktopEntryViewTextColor });
            // Opacity is reset to 1 in Normal so leaving the Disabled state restores full
            // visibility.
            normalState.Setters.Add(new Setter { Property = SfTextInputLayout.OpacityProperty, Value = 1 });

            var focusedState = new VisualState
            {
                Name = "Focused",
            };
            if (this.pdfViewer != null)
                focusedState.Setters.Add(new Setter { Property = SfTextInputLayout.StrokeProperty, Value = this.pdfViewer.PrimaryToolbarViewDesktopEntryViewFocusedColor });

            var disabledState = new VisualState
            {
                Name = "Disabled",
            };
            disabledState.Setters.Add(new Setter { Property = SfTextInputLayout.OpacityProperty, Value = 0.5 });

            commonStates.States.Add(normalState);
            commonStates.States.Add(focusedState);
            commonStates.States.Add(disabledState);
            // The group is attached to the layout, not the entry, so the outline and opacity
            // change as a whole.
            VisualStateManager.SetVisualStateGroups(entryLayout, [commonStates]);

            // MaxLength 4 caps input at page 9999, and the numeric keyboard is requested for touch
            // input. Colors come from the viewer and are null when none is set.
            pageEntry = new CustomizedEntry()
            {
                WidthRequest = 58D,
                FontSize = 16,
                FontAutoScalingEnabled = false,
                MaxLength = 4,
                Keyboard = Keyboard.Numeric,
                TextColor = this.pdfViewer?.PrimaryToolbarViewDesktopEntryViewTextColor,
                BackgroundColor = this.pdfViewer?.PrimaryToolbarViewDesktopEntryViewBackgroundColor,
                HorizontalTextAlignment = TextAlignment.Center,
            };

            // TextChanged filters non-digits while typing, and Completed performs the navigation
            // when the user confirms.
            pageEntry.TextChanged += this.PageEntry_TextChanged;
            pageEntry.Completed += this.PageEntry_Completed;
            entryLayout.Content = pageEntry;
            return entryLayout;
        }

        /// <summary>
        /// Disable primary toolbar icons
        /// </summary>
        internal void DisablePrimaryToolbarIcons()
        {
            // Disabling requires all three lists to exist; if any is null, nothing is disabled.
            // Each item with a view has IsEnabled set to false, which also switches the visual
            // states defined above to Disabled.
            if (this.ScrollableToolbar != null && this.ScrollableToolbar.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null && this.ScrollableToolbar.Items != null)
            {
                for (int index = 0; index < this.ScrollableToolbar.TrailingItems.Count; index++)
                {
                    SfToolbarItem toolbarItem = this.ScrollableToolbar.TrailingItems[index];
                    if (toolbarItem != null && toolbarItem.View != null)
                    {
                        toolbarItem.View.IsEnabled = false;
                    }
                }

                for (int index = 0; index < this.ScrollableToolbar.LeadingItems.Count; index++)
                {
                    SfToolbarItem toolbarItem = this.ScrollableToolbar.LeadingItems[index];
                    if (toolbarItem != null && toolbarItem.View != null)
                    {
                        toolbarItem.View.IsEnabled = false;
                    }
                }

                for (int index = 0; index < this.ScrollableToolbar.Items.Count; index++)
                {
                    SfToolbarItem toolbarItem = this.ScrollableToolbar.Items[index];
                    if (toolbarItem != null && toolbarItem.View != null)
                    {
                        toolbarItem.View.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enable primary toolbar icons
        /// </summary>
        internal void EnablePrimaryToolbarIcons()
        {
            // The mirror of DisablePrimaryToolbarIcons, with the same all-three-lists
            // precondition; it re-enables every placed view, including hidden undo and redo.
            if (this.ScrollableToolbar != null && this.ScrollableToolbar.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null && this.ScrollableToolbar.Items != null)
            {
                for (int index = 0; index < this.ScrollableToolbar.TrailingItems.Count; index++)
                {
                    SfToolbarItem toolbarItem = this.ScrollableToolbar.TrailingItems[index];
                    if (toolbarItem != null && toolbarItem.View != null)
                    {
                        toolbarItem.View.IsEnabled = true;
                    }
                }

                for (int index = 0; index < this.ScrollableToolbar.LeadingItems.Count; index++)
                {
                    SfToolbarItem toolbarItem = this.ScrollableToolbar.LeadingItems[index];
                    if (toolbarItem != null && toolbarItem.View != null)
                    {
                        toolbarItem.View.IsEnabled = true;
                    }
                }

                for (int index = 0; index < this.ScrollableToolbar.Items.Count; index++)
                {
                    SfToolbarItem toolbarItem = this.ScrollableToolbar.Items[index];
                    if (toolbarItem != null && toolbarItem.View != null)
                    {
                        toolbarItem.View.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Method to handle the 'completed' event in the page entry
        /// </summary>
        /// <param name="sender">sender instance</param>
        /// <param name="e">EventArgs param</param>
        private void PageEntry_Completed(object? sender, EventArgs e)
        {
            // Unparseable text leaves pageNumber at 0, which falls into the rejection branch
            // below.
            int pageNumber = 0;
            if (int.TryParse(this.pageEntry?.Text, out int resultPageCount))
            {
                pageNumber = resultPageCount;
            }

            if (pdfViewer != null)
            {
                // Only 1 through PageCount is accepted. With 10 pages, "7" goes to page 7, while
                // "12", "0" or an empty entry are rejected.
                if (pageNumber > 0 && !(pageNumber > pdfViewer.PageCount))
                    pdfViewer?.GoToPage(pageNumber);
                else
                {
                    // On rejection the entry is reset to the page currently shown, then the
                    // localized error dialog is raised.
                    if (pageEntry != null)
                        pageEntry.Text = pdfViewer.PageNumber.ToString();
                    pdfViewer?.ShowPageNagivationErrorDialog(SfPdfViewerResources.GetLocalizedString("Error")!, SfPdfViewerResources.GetLocalizedString("InvalidPageNumber")!);
                }
            }
        }

        /// <summary>
        /// Method to handle 'TextChanged' event in page entry
        /// </summary>
        /// <param name="sender">sender instance</param>
        /// <param name="e">TextChangedEventArgs param</param>
        private void PageEntry_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (pageEntry != null)
            {
                // Text that already parses as an integer is left as is. Otherwise only digits are
                // kept: "1a2" becomes "12".
                if (!int.TryParse(pageEntry.Text, out int resultPageCount))
                {
                    // Assigning Text raises TextChanged again, but the filtered digits parse, so
                    // the second pass makes no change.
                    pageEntry.Text = new string(e.NewTextValue.Where(char.IsDigit).ToArray());
                }
            }
        }

        /// <summary>
        /// The on toolbar item long Pressed listener.
        /// </summary>
        /// <param name="sender">The Sender.</param>
        /// <param name="e">The event.</param>
        private void TopToolbar_LongPressed(object? sender, ToolbarLongPressEventArgs e)
        {
        }

        /// <summary>
        /// The on toolbar item touch listener.
        /// </summary>
        /// <param name="sender">The Sender.</param>
        /// <param name="e">The event.</param>
        private void TopToolbar_Touch(object? sender, ToolbarTouchEventArgs? e)
        {
            // The previously highlighted icon is cleared first, so at most one icon carries a
            // hover or pressed background.
            if (iconView != null)
            {
                iconView.Background = Colors.Transparent;
            }

            // The page-count label and its slash are never highlighted; they return before
            // iconView is replaced, after the old highlight has been cleared.
            if (pdfViewer == null || (e?.ToolbarItem != null && (e.ToolbarItem.Name.Equals(this.pageCountText) || e.ToolbarItem.Name.Equals("PageCountSeparator"))))
            {
                return;
            }

            // The touched view becomes the tracked icon, so the next touch event can clear its
            // background.
            this.iconView = e?.ToolbarItem?.View;

            // Pressed takes priority over hover, and both apply only to enabled icons. Exited
            // clears the background even on a disabled icon.
            if (iconView != null && e != null && e.PointerAction == PointerActions.Pressed && iconView.IsEnabled)
            {
                iconView.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
            }
            else if (iconView != null && iconView.IsEnabled && (e?.PointerAction == PointerActions.Entered || e?.PointerAction == PointerActions.Moved))
            {
                iconView.Background = pdfViewer.DesktopToolbarIconIsHoveredColor;
            }
            else if (iconView != null && e?.PointerAction == PointerActions.Exited)
            {
                iconView.Background = Colors.Transparent;
            }
        }

        /// <summary>
        /// The top toolbar tapped listener.
        /// </summary>
        /// <param name="sender">sender instance.</param>
        /// <param name="e">The event.</param>
        private void TopToolbar_Tapped(object? sender, ToolbarTappedEventArgs? e)
        {
            // Taps are matched by item name, which is the dictionary key given when the item was
            // created, so renaming a key changes which branch handles it.
            string? name = e?.NewToolbarItem?.Name;
            if (name == null || pdfViewer == null)
            {
                return;
            }

            // Sets the accessibility name of the tapped view to its item name on every tap.
            if (e?.NewToolbarItem?.View != null)
            {
                SfPdfViewerExtensions.SetAccessibility(e.NewToolbarItem.View, name, "", default);
            }

            // The zoom list is created on first use, then toggled. Before showing it, the overlay
            // toolbar is closed.
            if (name.Equals(this.zoomModeText))
            {
                if (pdfViewer.PageSizeListView == null)
                {
                    pdfViewer.CreatePageSizeListView();
                }

                if (pdfViewer.PageSizeListView != null && pdfViewer.PageSizeListView.IsVisible)
                {
                    pdfViewer.PageSizeListView.IsVisible = false;
                }
                else
                {
                    pdfViewer.CloseOverlayToolbar(false);

                    if (pdfViewer.PageSizeListView != null)
                    {
                        pdfViewer.PageSizeListView.IsVisible = true;
                    }
                }

                // The list is anchored under the tapped zoom view with the same 175-unit offset
                // used by Icon_PropertyChanged.
                if (pdfViewer.PageSizeListView != null && e?.NewToolbarItem?.View != null)
                {
                    pdfViewer.PageSizeListView.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - 175, ToolbarConstants.TopToolbarDesktopHeight - 8, 0, 0);
                }
            }

            // Page layout clears any annotation mode, creates its options view on first use and
            // toggles it like the zoom list, anchored 205 units left of the icon's right edge.
            if (name.Equals(this.pageLayoutModeText))
            {
                pdfViewer.AnnotationMode = AnnotationMode.None;
                if (pdfViewer.ViewModeOptionsDesktop == null)
                    pdfViewer.CreateViewModeListViewDesktop();
                if (pdfViewer.ViewModeOptionsDesktop != null && pdfViewer.ViewModeOptionsDesktop.IsVisible)
                {
                    pdfViewer.ViewModeOptionsDesktop.IsVisible = false;
                }
                else
                {
                    pdfViewer.CloseOverlayToolbar(false);
                    if (pdfViewer.ViewModeOptionsDesktop != null)
                        pdfViewer.ViewModeOptionsDesktop.IsVisible = true;
                }

                if (pdfViewer.ViewModeOptionsDesktop != null && e?.NewToolbarItem?.View != null)
                    pdfViewer.ViewModeOptionsDesktop.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - 205, ToolbarConstants.TopToolbarDesktopHeight, 0, 0);
            }

            // Printing clears annotation mode, starts the print, then hides the layout options,
            // the search dialog and the outline.
            if (name.Equals(this.printText))
            {
                pdfViewer.AnnotationMode = AnnotationMode.None;
                pdfViewer.PrintDocument();
                if (pdfViewer.ViewModeOptionsDesktop != null)
                    pdfViewer.ViewModeOptionsDesktop.IsVisible = false;
                if (pdfViewer.SearchDialog != null)
                    pdfViewer.SearchDialog.IsVisible = false;
                pdfViewer.IsOutlineViewVisible = false;
            }

            // An item named "FilePicker" toggles the file-operation list, pinned to the left edge
            // just below the toolbar.
            if (name.Equals("FilePicker"))
            {
                pdfViewer.AnnotationMode = AnnotationMode.None;
                if (pdfViewer?.FileOperationListView != null && pdfViewer.FileOperationListView.IsVisible)
                {
                    pdfViewer.FileOperationListView.IsVisible = false;
                }
                else
                {
                    pdfViewer?.CloseOverlayToolbar(false);
                    if (pdfViewer?.FileOperationListView != null)
                        pdfViewer.FileOperationListView.IsVisible = true;
                }

                if (pdfViewer?.FileOperationListView != null)
                    pdfViewer.FileOperationListView.Margin = new Thickness(0, ToolbarConstants.TopToolbarDesktopHeight, 0, 0);
            }
            else if (name.Equals(this.undoText))
            {
                // Undo and redo run the viewer's commands with true as the parameter.
                pdfViewer?.UndoCommand?.Execute(true);
            }
            else if (name.Equals(this.redoText))
            {
                pdfViewer?.RedoCommand?.Execute(true);
            }
            else if (pdfViewer != null && name.Equals(this.searchText))
            {
                // Search clears annotation mode, creates the dialog on first use and toggles it.
                // The overlay toolbar is closed only when the dialog is about to be shown.
                pdfViewer.AnnotationMode = AnnotationMode.None;
                if (pdfViewer.SearchDialog == null)
                {
                    pdfViewer.CreateSearchDialog();
                }

                if (pdfViewer.SearchDialog != null && !pdfViewer.SearchDialog.IsVisible)
                {
                    pdfViewer.CloseOverlayToolbar(false);
                    if (pdfViewer.SearchDialog != null)
                        pdfViewer.SearchDialog.IsVisible = true;
                }
                else
                {
                    if (pdfViewer.SearchDialog != null)
                        pdfViewer.SearchDialog.IsVisible = false;
                }

                // The dialog's right edge is aligned with the search icon's right edge, as in
                // Icon_PropertyChanged.
                if (pdfViewer.SearchDialog != null && e?.NewToolbarItem?.View != null)
                    pdfViewer.SearchDialog.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.SearchDialogWidth, ToolbarConstants.TopToolbarDesktopHeight, 0, 0);
            }
            else if (name.Equals(this.nextPageText))
            {
                // Page stepping goes through the viewer's commands; the page entry is updated by
                // the viewer's property changes rather than here.
                pdfViewer?.GoToNextPageCommand?.Execute(true);
            }
            else if (name.Equals(this.previousPageText))
            {
                pdfViewer?.GoToPreviousPageCommand?.Execute(true);
            }
            else if (pdfViewer != null && name.Equals(this.outlineText))
            {
                // Opening or closing the outline hides the annotations toolbar first, so the two
                // never share the screen.
                pdfViewer.AnnotationMode = AnnotationMode.None;
                pdfViewer.CloseOverlayToolbar(false);

                if (pdfViewer.SecondaryToolbarGridViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop != null)
                {
                    pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible = false;
                    if (pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar != null)
                        pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible = false;
                }

                // ToolbarGridView must hold at least two row definitions, since RowDefinitions[1]
                // is indexed directly. Setting that row to height 0 collapses the secondary
                // toolbar's space.
                if (pdfViewer.ToolbarGridView?.RowDefinitions[1] != null)
                {
                    pdfViewer.ToolbarGridView.RowDefinitions[1].Height = new GridLength(0);
                }

                // The outline toggles here and the method returns, skipping the closing step that
                // would otherwise force the outline hidden.
                pdfViewer.IsOutlineViewVisible = !pdfViewer.IsOutlineViewVisible;
                return;
            }
            else if (pdfViewer != null && name.Equals(this.annotationsText))
            {
                // On first use the secondary grid and the annotations toolbar are built together.
                // The toolbar is registered in the viewer's toolbar list, and its scrollable part
                // is placed in grid row 1 with a 1-unit bottom border.
                if (pdfViewer.SecondaryToolbarGridViewDesktop == null && pdfViewer.AnnotationsToolbarViewDesktop == null)
                {
                    pdfViewer.SecondaryToolbarGridViewDesktop = new Grid();
                    pdfViewer.SecondaryToolbarGridViewDesktop.ZIndex = 1;
                    pdfViewer.AnnotationsToolbarViewDesktop = new AnnotationsToolbarViewDesktop(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.AnnotationsToolbarViewDesktop);
                    pdfViewer.AnnotationsToolbarViewDesktop.IsAddedInView = true;

                    if (pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar != null)
                        pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.VerticalOptions = LayoutOptions.End;
                    // The border sits at the bottom of the secondary grid and uses the viewer's
                    // toolbar border color.
                    BoxView bottomBorder = new BoxView()
                    {
                        HeightRequest = 1,
                        Color = pdfViewer.ToolbarBorderColor,
                        VerticalOptions = LayoutOptions.End,
                        ZIndex = 1,
                    };

                    pdfViewer.SecondaryToolbarGridViewDesktop.Children.Add(pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar);
                    pdfViewer.SecondaryToolbarGridViewDesktop.Children.Add(bottomBorder);

                    Grid.SetRow(pdfViewer.SecondaryToolbarGridViewDesktop, 1);
                    pdfViewer.ToolbarGridView?.Children.Add(pdfViewer.SecondaryToolbarGridViewDesktop);
                    // Everything starts hidden, so the toggle just below turns it on during this
                    // same first tap.
                    pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible = false;
                    if (pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar != null)
                        pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible = false;
                }

                if (pdfViewer.SecondaryToolbarGridViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop != null)
                {
                    // If the grid and its toolbar are both visible, the tap hides them, clears
                    // annotation mode and hides any sub-toolbar stored in previousToolbar.
                    if (pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible && pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar != null && pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible)
                    {
                        pdfViewer.AnnotationMode = AnnotationMode.None;
                        pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible = false;
                        pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible = false;
                        if (pdfViewer.previousToolbar != null)
                            pdfViewer.previousToolbar.IsVisible = false;
                    }
                    else if (pdfViewer.AnnotationsToolbarViewDesktop.IsVisible)
                    {
                        // The show path needs the annotations toolbar view itself to be visible;
                        // when it is not, the tap shows nothing.
                        pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible = true;
                        if (pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar != null)
                            pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible = true;
                        pdfViewer.AnnotationMode = AnnotationMode.None;
                    }
                }

                // Row 1 flips between 0 and 56, so each tap either opens or closes the space for
                // the secondary toolbar. A row at 0 becomes 56, and 56 becomes 0.
                if (pdfViewer.ToolbarGridView?.RowDefinitions[1] != null && pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.IsVisible)
                {
                    if (pdfViewer.ToolbarGridView.RowDefinitions[1].Height.Value == 0)
                    {
                        pdfViewer.ToolbarGridView.RowDefinitions[1].Height = new GridLength(56);
                    }
                    else
                    {
                        pdfViewer.ToolbarGridView.RowDefinitions[1].Height = new GridLength(0);
                    }
                }

                // Any open overlay toolbar is closed after the annotations toolbar has been
                // toggled.
                pdfViewer.CloseOverlayToolbar(false);
            }

            // Every tap that reaches this point hides the outline; only the outline branch returns
            // before it.
            if (pdfViewer != null)
            {
                pdfViewer.IsOutlineViewVisible = false;
            }
        }

        /// <summary>
        /// Search dialog's no matches found event.
        /// </summary>
        /// <param name="sender">Sender instance.</param>
        /// <param name="e">Event instance.</param>
        private void SearchDialog_NoMatchesFound(object? sender, EventArgs e)
        {
            // Passes a no-match notice to the search dialog when one exists.
            if (pdfViewer != null)
            {
                pdfViewer.SearchDialog?.NotifyNoMatchesFound();
            }
        }

        /// <summary>
        /// The on change visibility.
        /// </summary>
        internal override void ChangeVisibility(bool isVisible)
        {
            // Returns at once when the viewer hides its toolbars; otherwise it takes no further
            // action either.
            if (pdfViewer != null && !pdfViewer.ShowToolbars)
            {
                return;
            }
        }

        /// <summary>
        /// This method inserts specified ToolbarItem instance at a specified position in the toolbar.
        /// </summary>
        /// <param name="toolbarItem">A Toolbar items needs to add into the Toolbar.</param>
        /// <param name="i">The zero-based position.</param>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            // Maps a position across leading, middle and trailing lists in that order, and a
            // negative position appends to the middle list. With 2 leading, 9 middle and 6
            // trailing items: 1 inserts at leading 1, 5 at middle 3, 13 at trailing 2.
            if (i < 0)
            {
                this.ScrollableToolbar?.Items?.Add(new SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
            else if (this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count > i)
            {
                this.ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
            else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && (this.ScrollableToolbar.LeadingItems.Count + this.ScrollableToolbar.Items.Count > i))
            {
                // Here i is at least the leading count, so the subtraction is already non-negative
                // and Abs leaves it unchanged.
                this.ScrollableToolbar?.Items?.Insert(int.Abs(i - this.ScrollableToolbar.LeadingItems.Count), new SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
            else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar?.TrailingItems != null)
            {
                // The trailing index must not exceed the trailing count, since Insert throws past
                // the end. With 6 trailing items, position 19 is the last one accepted. Only the
                // scrollable toolbar gets the item; the mirror collection is not touched here.
                this.ScrollableToolbar.TrailingItems.Insert(int.Abs(i - this.ScrollableToolbar.LeadingItems.Count - this.ScrollableToolbar.Items.Count), new SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
        }
    }
}

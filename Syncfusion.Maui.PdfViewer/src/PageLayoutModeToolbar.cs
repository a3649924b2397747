/*
 * Builds a small horizontal toolbar with two buttons that switch a PDF viewer between continuous
 * scrolling and page-by-page layout. The constructor passes a table of keys, icons and labels to
 * AddItems. AddItems adds each button to the scrollable toolbar's leading items and to Items, and
 * tints the one matching the viewer's current PageLayoutMode. Touch events give brief pressed
 * feedback. Taps hide the viewer's mobile menus and outline, set the layout mode and tint the
 * tapped button. The iconView field is shared by AddItems and the touch handler, so the last
 * tinted view is cleared on the next touch.
 */
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    internal class PageLayoutModeToolbar : Toolbar
    {
        private SfPdfViewer? pdfViewer;
        /// <summary>
        /// Last view given a highlight; the touch handler resets it to transparent before taking
        /// the newly touched view.
        /// </summary>
        private View? iconView;
        /// <summary>
        /// Set in AddItems to the button whose key matches the viewer's layout mode at construction
        /// time.
        /// </summary>
        private ToolbarItem? selectedToolbarItem;
        private ToolbarItem? pdfViewerToolbarItem;
        /// <summary>
        /// Each label falls back to its English default when the localized lookup returns null.
        /// </summary>
        private string continuousPageText = SfPdfViewerResources.GetLocalizedString("ContinuousPage") ?? "Continuous page";
        private string pageByPageText = SfPdfViewerResources.GetLocalizedString("PageByPage") ?? "Page by page";

        /// <summary>
        /// Initializes a new instance of the <see cref="PageLayoutModeToolbar"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer.</param>
        internal PageLayoutModeToolbar(SfPdfViewer pdfviewer)
        {
            this.pdfViewer = pdfviewer;
            this.Name = "PageSettingsToolbar";
            if (this.ScrollableToolbar is not null)
            {
                this.ScrollableToolbar.Orientation = ToolbarOrientation.Horizontal;
                this.ScrollableToolbar.LeadingItems = new();
            }
            // Keys double as toolbar item names and are compared as literal strings in AddItems
            // and the tap handler, so they must stay "ContinuousPage" and "PageByPage".
            Dictionary<string, (string icon, string text)> ToolbarIconsItems = new()
            {
                { "ContinuousPage", (ToolbarMaterialFontName.ContinuousPage, continuousPageText) },
                { "PageByPage", (ToolbarMaterialFontName.SinglePage, pageByPageText) }
            };
            AddItems(ToolbarIconsItems);
            if (this.ScrollableToolbar is not null)
            {
                this.ScrollableToolbar.Background = Colors.Transparent;
                // Handlers are attached only after the items exist, and only when the scrollable
                // toolbar is present.
                this.ScrollableToolbar.Tapped += ScrollableToolbar_Tapped;
                this.ScrollableToolbar.Touch += ScrollableToolbar_Touch;
            }
        }

        /// <summary>
        /// Event handler for touch events on the scrollable toolbar.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Toolbar touch event arguments.</param>
        private void ScrollableToolbar_Touch(object? sender, ToolbarTouchEventArgs e)
        {
            // Clearing the previous view first keeps at most one view highlighted by touch at a
            // time.
            if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }
            // Becomes null when the event carries no item, and then no highlight is applied.
            iconView = e?.ToolbarItem?.View;
            // Only a Pressed pointer action gives the highlight color; any other action on the
            // same item, such as a release, sets it back to transparent.
            if (iconView != null && e != null && e.PointerAction == PointerActions.Pressed && pdfViewer != null)
            {
                iconView.BackgroundColor = pdfViewer.PageLayoutModeSelectionColor;
            }
            else if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }
        }

        /// <summary>
        /// Adds items to the toolbar.
        /// </summary>
        /// <param name="ToolbarIconsItems">Dictionary containing toolbar icon items.</param>
        internal void AddItems(Dictionary<string, (string icon, string text)> ToolbarIconsItems)
        {
            foreach (KeyValuePair<string, (string icon, string text)> toolbarIconsItems in ToolbarIconsItems)
            {
                ToolbarButtonIcon toolbarButtonIcon = new(toolbarIconsItems.Value.icon, toolbarIconsItems.Value.text, true);
                // In right-to-left layout only the label gets a 16-unit left margin; otherwise the
                // whole button's margin is zeroed.
                if (pdfViewer != null && pdfViewer.FlowDirection == FlowDirection.RightToLeft)
                {
                    if (toolbarButtonIcon.IconLabel is not null)
                        toolbarButtonIcon.IconLabel.Margin = new Thickness(16, 0, 0, 0);
                }
                else
                {
                    toolbarButtonIcon.Margin = new Thickness(0);
                }
                // The same ToolbarButtonIcon view backs both this SfToolbarItem and the
                // ToolbarItem created below.
                this.ScrollableToolbar?.LeadingItems?.Add
                    (
                        new SfToolbarItem
                        {
                            View = toolbarButtonIcon,
                            Name = toolbarIconsItems.Key,
                        }
                    );
                pdfViewerToolbarItem = new ToolbarItem(toolbarButtonIcon, toolbarIconsItems.Key);
                // For example, with the viewer in Single mode only the "PageByPage" button is
                // selected and tinted; with Continuous only "ContinuousPage" is.
                if (pdfViewer != null && ((pdfViewer.PageLayoutMode == PageLayoutMode.Continuous && toolbarIconsItems.Key == "ContinuousPage") ||
                    (pdfViewer.PageLayoutMode == PageLayoutMode.Single && toolbarIconsItems.Key == "PageByPage")))
                {
                    selectedToolbarItem = pdfViewerToolbarItem;
                    // iconView is set only when the button view is a Border; otherwise it stays
                    // null and no tint is applied.
                    iconView = pdfViewerToolbarItem.View is Microsoft.Maui.Controls.Border ? pdfViewerToolbarItem.View as Microsoft.Maui.Controls.Border : null;
                    if (iconView != null && pdfViewer != null)
                    {
                        iconView.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
                    }
                }
                Items?.AddExistingItem(pdfViewerToolbarItem);
            }
        }

        /// <summary>
        /// Event handler for tap events on the scrollable toolbar.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Toolbar tapped event arguments.</param>
        private void ScrollableToolbar_Tapped(object? sender, ToolbarTappedEventArgs e)
        {
            // The item's name tells which mode button was tapped; a missing name or viewer ends
            // the handler with no change.
            String? text = e?.NewToolbarItem?.Name;
            if (text == null || pdfViewer == null)
                return;
            if (e?.NewToolbarItem?.View is not null)
            {
                SfPdfViewerExtensions.SetAccessibility(e.NewToolbarItem.View, text, "", SemanticHeadingLevel.None);
            }
            // Both branches close the more-options, page-settings and zoom views and the outline
            // before setting the mode; the other button's background is not reset here.
            if (text.Equals("ContinuousPage"))
            {
                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                if (pdfViewer.PageSettingsLayoutViewMobile != null)
                    pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                if (pdfViewer.ZoomModeViewMobile != null)
                    pdfViewer.ZoomModeViewMobile.IsVisible = false;
                pdfViewer.IsOutlineViewVisible = false;
                pdfViewer.PageLayoutMode = PageLayoutMode.Continuous;
                if (e?.NewToolbarItem?.View != null)
                {
                    e.NewToolbarItem.View.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
                }
            }
            if (text.Equals("PageByPage"))
            {
                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                if (pdfViewer.PageSettingsLayoutViewMobile != null)
                pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                if (pdfViewer.ZoomModeViewMobile != null)
                    pdfViewer.ZoomModeViewMobile.IsVisible = false;
                pdfViewer.IsOutlineViewVisible = false;
                pdfViewer.PageLayoutMode = PageLayoutMode.Single;
                if (e?.NewToolbarItem?.View != null)
                {
                    e.NewToolbarItem.View.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
                }
            }
        }

        /// <summary>
        /// Visibility changes are not handled by this toolbar.
        /// </summary>
        /// <param name="isVisible">Visibilty of page settings toolbar.</param>
        internal override void ChangeVisibility(bool isVisible)
        {
        }

        /// <summary>
        /// Adds an item to the toolbar at the specified index.
        /// </summary>
        /// <param name="toolbarItem">Toolbar item to add.</param>
        /// <param name="i">Index to add the item.</param>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            // A negative index appends to the leading items.
            if (i < 0)
            {
                this.ScrollableToolbar?.LeadingItems?.Add(new SfToolbarItem
                {
                    View = toolbarItem.View,
                    Name = toolbarItem.Name,
                });
            }
            else if (this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count > i)
            {
                // An index inside the leading items is inserted there directly.
                this.ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem
                {
                    View = toolbarItem.View,
                    Name = toolbarItem.Name,
                });
            }
            else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count + this.ScrollableToolbar.Items.Count > i)
            {
                // An index past the leading items is shifted into Items by subtracting the leading
                // count; with 3 leading items, i = 4 inserts at Items position 1.
                this.ScrollableToolbar?.Items?.Insert(int.Abs(i - this.ScrollableToolbar.LeadingItems.Count), new SfToolbarItem
                {
                    View = toolbarItem.View,
                    Name = toolbarItem.Name,
                });
            }
            else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar?.TrailingItems != null)
            {
                // Remaining indices go to the trailing items after subtracting both counts; with 2
                // leading and 3 middle items, i = 6 inserts at trailing position 1.
                this.ScrollableToolbar.TrailingItems.Insert(int.Abs(i - this.ScrollableToolbar.LeadingItems.Count - this.ScrollableToolbar.Items.Count), new SfToolbarItem
                {
                    View = toolbarItem.View,
                    Name = toolbarItem.Name,
                });
            }
        }
    }
}

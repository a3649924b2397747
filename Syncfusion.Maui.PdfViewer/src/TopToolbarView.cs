/*
 * Builds the mobile top toolbar of the PDF viewer and routes its taps to the viewer's popups and
 * commands. The constructor fills the leading group (Undo, Redo) and the trailing group (ZoomMode,
 * PageSettings, Search, MoreItem) through AddItems, hooks the tap, touch and long-press events,
 * and leaves every icon disabled until EnableTopToolbarIcons runs. Each item's Name is the key
 * that ties AddItems, the tap handler, the tooltip lookup and the margin updates together. Popups
 * on the viewer are created lazily on the first tap and then toggled, and opening one hides the
 * others. Icon_PropertyChanged keeps the popups aligned under their icons. DisposeItem unhooks the
 * events and drops every reference, after which the handlers find null state and do little or
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    #region TopToolbar

    /// <summary>
    /// The ScrollableToolbar, FixedToolbar, OverlayToolbar, FixedToolbarView and Items members used
    /// below are not declared here, so they come from the Toolbar base class; only
    /// ScrollableToolbar holds the visible icons built by AddItems.
    /// </summary>
    internal class TopToolbarView : Toolbar
    {
        /// <summary>
        /// Gets or sets the undo item of the top toolbar view.
        /// </summary>
        internal SfToolbarItem UndoView { get; set; }

        /// <summary>
        /// Set by AddItems to the leading SfToolbarItem created for the "Redo" key, which is the
        /// last leading item at the moment it is added.
        /// </summary>
        internal SfToolbarItem RedoView { get; set; }

        /// <summary>
        /// Cleared by DisposeItem together with the other item references.
        /// </summary>
        internal SfToolbarItem SelectView { get; set; }

        /// <summary>
        /// Cleared by DisposeItem together with the other item references.
        /// </summary>
        internal SfToolbarItem EraserView { get; set; }

        /// <summary>
        /// Unlike UndoView and RedoView, this holds the ToolbarItem wrapper registered in Items for
        /// the "ZoomMode" key, not the SfToolbarItem placed in the trailing group; both wrap the
        /// same icon view.
        /// </summary>
        internal ToolbarItem ZoomView { get; set; }

        /// <summary>
        /// An instance of view
        /// </summary>
        private View? iconView;

        /// <summary>
        /// An instance of SfPdfViewer.
        /// </summary>
        private SfPdfViewer? pdfViewer;

        /// <summary>
        /// Initializes a new instance of the <see cref="TopToolbarView"/> class.
        /// </summary>
        internal TopToolbarView(SfPdfViewer pdfviewer)
        {
            // Every handler reads and creates the viewer's mobile popups through this reference;
            // DisposeItem sets it back to null, which is why the handlers test it before use.
            pdfViewer = pdfviewer;
            Name = "TopToolbar";
            // The leading and trailing collections must exist before AddItems runs, because
            // AddItems adds to them with null-conditional calls and would skip the icons silently
            // if they were null.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.TrailingItems = new ObservableCollection<SfToolbarItem>();
                this.ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            }

            // Items must also be created before the first AddItems call, since AddItems registers
            // a ToolbarItem wrapper for each icon in it.
            this.Items = new ToolbarItemCollection(this);
            // Keys become item names that the handlers compare against; values are the icon glyphs
            // passed to ToolbarButtonIcon. AddItems walks the dictionary with foreach, so icons
            // are added in its enumeration order.
            Dictionary<string, string> buttonIconsItemList = new Dictionary<string, string>();
            buttonIconsItemList.Add("Undo", ToolbarMaterialFontName.Undo);
            buttonIconsItemList.Add("Redo", ToolbarMaterialFontName.Redo);
            // true places these items in the leading group; AddItems hides both Undo and Redo as
            // it adds them, so they start invisible.
            this.AddItems(buttonIconsItemList, true);
            // Items for the trailing group; of these, AddItems hides only ZoomMode on creation.
            Dictionary<string, string> rightButtonIconsItemList = new Dictionary<string, string>();
            rightButtonIconsItemList.Add("ZoomMode", ToolbarMaterialFontName.ZoomMode);
            rightButtonIconsItemList.Add("PageSettings", ToolbarMaterialFontName.PageSettings);
            rightButtonIconsItemList.Add("Search", ToolbarMaterialFontName.Search);
            rightButtonIconsItemList.Add("MoreItem", ToolbarMaterialFontName.MoreOption);
            // false places the items in the trailing group, where Icon_PropertyChanged and the tap
            // handler look them up by name.
            this.AddItems(rightButtonIconsItemList, false);
            if (this.ScrollableToolbar != null)
            {
                // The toolbar background follows the viewer's mobile toolbar color as read at
                // construction time.
                this.ScrollableToolbar.Background = pdfViewer.MobileToolbarBackgroundColor;
                // These three subscriptions are removed again at the start of DisposeItem.
                this.ScrollableToolbar.Tapped += this.TopToolbar_Tapped;
                this.ScrollableToolbar.Touch += this.TopToolbar_Touch;
                this.ScrollableToolbar.LongPressed += this.TopToolbar_LongPressed;
            }

            // All leading and trailing icons start disabled; a caller has to invoke
            // EnableTopToolbarIcons to make them usable. While disabled, TopToolbar_Touch gives
            // them no pressed highlight.
            this.DisableTopToolbarIcons();
        }
        /// <summary>
        /// Free unmanaged resources
        /// </summary>
        internal void DisposeItem()
        {
            // The event handlers are detached first so that no tap, touch or long press runs
            // against the toolbar while its collections are being torn down.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Tapped -= this.TopToolbar_Tapped;
                this.ScrollableToolbar.Touch -= this.TopToolbar_Touch;
                this.ScrollableToolbar.LongPressed -= this.TopToolbar_LongPressed;
            }

            // The three loops only run when all three collections are non-null; each one detaches
            // the icon view from every item in leading, trailing and middle items so the toolbar
            // items no longer hold the views.
            if (this.ScrollableToolbar?.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null && this.ScrollableToolbar.Items != null)
            {
                for (var i = 0; i < this.ScrollableToolbar.TrailingItems.Count; i++)
                {
                    var item = this.ScrollableToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < this.ScrollableToolbar.LeadingItems.Count; i++)
                {
                    var item = this.ScrollableToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < this.ScrollableToolbar.Items.Count; i++)
                {
                    var item = this.ScrollableToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }
            }

            // After the views are detached the collections are emptied and then the references to
            // them are dropped one by one.
            this.ScrollableToolbar?.Items?.Clear();
            this.ScrollableToolbar?.TrailingItems?.Clear();
            this.ScrollableToolbar?.LeadingItems?.Clear();

            if (this.ScrollableToolbar?.Items != null)
            {
                this.ScrollableToolbar.Items = null!;
            }

            if (this.ScrollableToolbar?.TrailingItems != null)
            {
                this.ScrollableToolbar.TrailingItems = null!;
            }

            if (this.ScrollableToolbar?.LeadingItems != null)
            {
                this.ScrollableToolbar.LeadingItems = null!;
            }

            // The scrollable toolbar is disposed, its children cleared and its platform handler
            // disconnected before the reference is nulled; from here on every ScrollableToolbar?.
            // access elsewhere in this class becomes a no-op.
            this.ScrollableToolbar?.Dispose();
            this.ScrollableToolbar?.Children.Clear();
            this.ScrollableToolbar?.Clear();
            this.ScrollableToolbar?.Handler?.DisconnectHandler();
            if (this.ScrollableToolbar != null) this.ScrollableToolbar.Handler = null!;
            this.ScrollableToolbar = null!;

            // The fixed toolbar gets the same treatment as the scrollable one: views detached from
            // all three item groups, collections cleared, then the toolbar itself cleared and
            // dropped, without a handler disconnect.
            if (this.FixedToolbar?.TrailingItems != null && this.FixedToolbar.LeadingItems != null && this.FixedToolbar.Items != null)
            {
                for (var i = 0; i < this.FixedToolbar.TrailingItems.Count; i++)
                {
                    var item = this.FixedToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < this.FixedToolbar.LeadingItems.Count; i++)
                {
                    var item = this.FixedToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < this.FixedToolbar.Items.Count; i++)
                {
                    var item = this.FixedToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }
            }

            this.FixedToolbar?.Items?.Clear();
            this.FixedToolbar?.TrailingItems?.Clear();
            this.FixedToolbar?.LeadingItems?.Clear();
            this.FixedToolbar?.Clear();
            this.FixedToolbar = null!;

            // Same teardown for the overlay toolbar, again guarded so the loops only run when all
            // three of its collections exist.
            if (this.OverlayToolbar?.TrailingItems != null && this.OverlayToolbar.LeadingItems != null && this.OverlayToolbar.Items != null)
            {
                for (var i = 0; i < this.OverlayToolbar.TrailingItems.Count; i++)
                {
                    var item = this.OverlayToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < this.OverlayToolbar.LeadingItems.Count; i++)
                {
                    var item = this.OverlayToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < this.OverlayToolbar.Items.Count; i++)
                {
                    var item = this.OverlayToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }
            }

            this.OverlayToolbar?.Items?.Clear();
            this.OverlayToolbar?.TrailingItems?.Clear();
            this.OverlayToolbar?.LeadingItems?.Clear();
            this.OverlayToolbar?.Clear();
            this.OverlayToolbar = null!;

            // Drops the remaining view and item references so the tracked icon and the named items
            // do not outlive the toolbar.
            this.FixedToolbarView = null;
            this.iconView = null;
            this.UndoView = null!;
            this.RedoView = null!;
            this.SelectView = null;
            this.EraserView = null!;
            this.ZoomView = null!;
            for (var i = 0; i < Items?.toolbarItems?.Count; i++)
            {
                var item = Items.toolbarItems[i];

                // Remove the item from the collection
                Items?.toolbarItems.Remove(item);
            }

            // The wrapper list is emptied before Items itself is dropped; after this AddItems can
            // no longer register wrappers.
            Items?.toolbarItems.Clear();
            Items = null!;
            this.Name = null!;
            // With the viewer reference gone, the handlers' null checks make the viewer-dependent
            // branches skip their work.
            pdfViewer = null;
        }
        /// <summary>
        /// For each key and glyph pair, creates an icon view, subscribes it to
        /// Icon_PropertyChanged, wraps it in an SfToolbarItem named after the key in the leading or
        /// trailing group, and registers a ToolbarItem wrapper of the same view in Items. The key
        /// is the name the tap handler and tooltips match on; the value chooses the glyph, or a
        /// separator when it equals "Separator".
        /// </summary>
        internal void AddItems(Dictionary<string, string> ToolbarIconsItems, bool isLeadingItems)
        {
            foreach (KeyValuePair<string, string> kvp in ToolbarIconsItems)
            {
                View itemIcon;

                // A value of "Separator" makes a separator view instead of an icon; it gets fixed
                // vertical margins of 20.5 and starts hidden.
                if (kvp.Value.Equals("Separator"))
                {
                    // Create and configure separator
                    itemIcon = new SeparatorView(true);
                    itemIcon.Background = Color.FromArgb("#CAC4D0");
                    itemIcon.Margin = new Thickness(4, 20.5, 4, 20.5);
                    itemIcon.IsVisible = false;
                }
                else if (kvp.Key.Equals("ZoomMode"))
                {
                    itemIcon = new ToolbarButtonIcon(kvp.Value, "\uE701");
                    itemIcon.IsVisible = false;
                }
                else
                {
                    // Every other key becomes a plain icon with 4 units of horizontal and 12 units
                    // of vertical margin.
                    itemIcon = new ToolbarButtonIcon(kvp.Value);
                    itemIcon.Margin = new Thickness(4, 12, 4, 12);
                }

                // Any property change on any icon triggers Icon_PropertyChanged, which uses this
                // to re-place the popups once the icons have real X and Width values after layout.
                itemIcon.PropertyChanged += this.Icon_PropertyChanged;
                // Without a scrollable toolbar the icon is created and subscribed but added
                // nowhere, not even to Items.
                if (this.ScrollableToolbar != null)
                {
                    if (isLeadingItems)
                    {
                        this.ScrollableToolbar?.LeadingItems?.Add(new SfToolbarItem()
                        {
                            View = itemIcon,
                            Name = kvp.Key
                        });

                        // The item just added is the last in LeadingItems, so Count - 1 picks it;
                        // with Undo added first, Count is 1 and index 0 is stored in UndoView.
                        if (kvp.Key.Equals("Undo"))
                        {
                            itemIcon.IsVisible = false;
                            this.UndoView = this.ScrollableToolbar?.LeadingItems != null ? this.ScrollableToolbar.LeadingItems[this.ScrollableToolbar.LeadingItems.Count - 1] : null;
                        }

                        // When Redo follows Undo, Count is 2 and index 1 is stored in RedoView;
                        // this relies on nothing being inserted between the Add and the lookup.
                        if (kvp.Key.Equals("Redo"))
                        {
                            itemIcon.IsVisible = false;
                            this.RedoView = this.ScrollableToolbar?.LeadingItems != null ? this.ScrollableToolbar.LeadingItems[this.ScrollableToolbar.LeadingItems.Count - 1] : null;
                        }
                    }
                    else
                    {
                        this.ScrollableToolbar.TrailingItems?.Add(new SfToolbarItem()
                        {
                            View = itemIcon,
                            Name = kvp.Key
                        });

                        // Select and Eraser keys, when passed in for the trailing group, start
                        // hidden like Undo and Redo do in the leading group.
                        if (kvp.Key.Equals("Select"))
                        {
                            itemIcon.IsVisible = false;
                        }

                        if (kvp.Key.Equals("Eraser"))
                        {
                            itemIcon.IsVisible = false;
                        }
                    }

                    // The ToolbarItem shares the icon view with the SfToolbarItem above; only the
                    // one for ZoomMode is kept in ZoomView.
                    var toolbarItem = new ToolbarItem(itemIcon, kvp.Key);
                    if (kvp.Key.Equals("ZoomMode")) ZoomView = toolbarItem;
                    Items?.AddExistingItem(toolbarItem);
                }
            }
        }

        /// <summary>
        /// Event triggered on icon property changed.
        /// </summary>
        /// <param name="sender">The icon</param>
        /// <param name="e">The instance of property changes event argument</param>
        private void Icon_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Re-places the more-option popup under the MoreItem icon, but only once both the
            // popup layout and the more-option toolbar's leading items exist. The left margin is
            // icon X + Width / 2 - MoreOptionToolbarWidth; because the layout's width is set to
            // that same constant when it is created, its right edge lands on the icon's center.
            // Example: X = 300, Width = 40 gives 320 - MoreOptionToolbarWidth.
            if (this.pdfViewer != null && pdfViewer.MoreOptionToolbarLayoutViewMobile != null && this.pdfViewer?.MoreOptionToolbarViewMobile?.ScrollableToolbar?.LeadingItems != null)
            {
                var moreItem = ScrollableToolbar?.TrailingItems?.FirstOrDefault((i) => i.Name == "MoreItem")?.View;
                if (moreItem != null)
                {
                    // X and Width are still 0 before the icon is laid out, so the margin is only
                    // changed once both are positive; until then the margin set at creation stays.
                    if (moreItem.X > 0 && moreItem.Width > 0)
                    {
                        this.pdfViewer.MoreOptionToolbarLayoutViewMobile.Margin = new Thickness(moreItem.X + (moreItem.Width / 2) - ToolbarConstants.MoreOptionToolbarWidth, ToolbarConstants.MoreOptionToolbarTopMargin, 0, 0);
                    }
                }
            }

            if (this.pdfViewer != null && this.pdfViewer.PageSettingsLayoutViewMobile != null)
            {
                // The page settings popup is aligned to the "PageSettings" icon with the same
                // formula shifted a further 100 units left, matching the margin used when the
                // popup is first created in the tap handler.
                var searchItem = ScrollableToolbar?.TrailingItems?.FirstOrDefault((i) => i.Name == "PageSettings")?.View;
                if (searchItem != null)
                {
                    if (searchItem.X > 0 && searchItem.Width > 0)
                    {
                        this.pdfViewer.PageSettingsLayoutViewMobile.Margin = new Thickness(searchItem.X + (searchItem.Width / 2) - ToolbarConstants.MoreOptionToolbarWidth - 100, ToolbarConstants.MoreOptionToolbarTopMargin, 0, 0);
                    }
                }
            }

            if (this.pdfViewer != null && this.pdfViewer.ZoomModeViewMobile != null)
            {
                // The zoom mode popup uses the "ZoomMode" icon and a further 125-unit left shift,
                // matching the margin set when ZoomModeViewMobile is created on the first ZoomMode
                // tap.
                var selecttItem = ScrollableToolbar?.TrailingItems?.FirstOrDefault((i) => i.Name == "ZoomMode")?.View;
                if (selecttItem != null)
                {
                    if (selecttItem.X > 0 && selecttItem.Width > 0)
                    {
                        pdfViewer.ZoomModeViewMobile.Margin = new Thickness(selecttItem.X + (selecttItem.Width / 2) - ToolbarConstants.MoreOptionToolbarWidth - 125, ToolbarConstants.MoreOptionToolbarTopMargin, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Sets IsEnabled to false on the view of every trailing and leading item; nothing happens
        /// unless both collections exist, and items in the middle Items group are not touched.
        /// </summary>
        public void DisableTopToolbarIcons()
        {
            if (this.ScrollableToolbar?.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null)
            {
                for (int i = 0; i < this.ScrollableToolbar.TrailingItems.Count; i++)
                {
                    var trailingItems = this.ScrollableToolbar.TrailingItems[i];
                    if (trailingItems != null && trailingItems.View != null) trailingItems.View.IsEnabled = false;
                }

                for (int i = 0; i < this.ScrollableToolbar.LeadingItems.Count; i++)
                {
                    var leadingItems = this.ScrollableToolbar.LeadingItems[i];
                    if (leadingItems != null && leadingItems.View != null) leadingItems.View.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the top toolbar icons.
        /// </summary>
        public void EnableTopToolbarIcons()
        {
            // Mirror of DisableTopToolbarIcons: re-enables every trailing and leading view under
            // the same condition that both collections exist.
            if (this.ScrollableToolbar?.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null)
            {
                for (var i = 0; i < this.ScrollableToolbar.TrailingItems.Count; i++)
                {
                    var trailingItems = this.ScrollableToolbar.TrailingItems[i];
                    if (trailingItems != null && trailingItems.View != null) trailingItems.View.IsEnabled = true;
                }

                for (var i = 0; i < this.ScrollableToolbar.LeadingItems.Count; i++)
                {
                    var leadingItems = this.ScrollableToolbar.LeadingItems[i];
                    if (leadingItems != null && leadingItems.View != null) leadingItems.View.IsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Event handler for top toolbar long pressed
        /// </summary>
        /// <param name="Sender">Sender</param>
        /// <param name="e">Long pressed event arguments</param>
        private void TopToolbar_LongPressed(object? Sender, ToolbarLongPressEventArgs e)
        {
            // A long press on empty space or an item without a view shows nothing; otherwise the
            // item's name is used to pick the tooltip text.
            if (e.ToolbarItem?.View == null)
            {
                return;
            }

            this.ShowTooltip(e.ToolbarItem, e.ToolbarItem.Name!);
        }
        /// <summary>
        /// Displays tool tip.
        /// </summary>
        /// <param name="toolbarItem">Toolbar item</param>
        /// <param name="name">Name of the view</param>
        private void ShowTooltip(SfToolbarItem toolbarItem, string name)
        {
            View? itemView = null;
            if (toolbarItem.View != null)
            {
                itemView = toolbarItem.View;
            }

            // Two item names are mapped to different resource keys before lookup: PageSettings
            // looks up "PageLayoutMode" and MoreItem looks up "MoreItems"; any other name is used
            // as the key unchanged.
            if (name == "PageSettings")
            {
                name = "PageLayoutMode";
            }
            else if (name == "MoreItem")
            {
                name = "MoreItems";
            }

            double x = 0;
            double y = 0;
            // The tooltip anchor takes the item view's own X and Y only when the viewer's top
            // toolbar grid exists; otherwise it stays at 0, 0.
            if (this.pdfViewer != null && this.pdfViewer.TopToolbarGridViewMobile != null && itemView != null)
            {
                y = itemView.Y;
                x = itemView.X;
            }

            // When the resources have no string for the key, the key itself is shown, so an
            // unmapped name still produces a readable tooltip.
            var text = SfPdfViewerResources.GetLocalizedString(name);
            if (string.IsNullOrEmpty(text))
            {
                text = name;
            }

#pragma warning disable CS0618
            bool isHorizontalOrientation = this.ScrollableToolbar?.Orientation == ToolbarOrientation.Horizontal ? true : false;
#pragma warning restore CS0618
            if (itemView != null && pdfViewer != null)
            {
                // The anchor rectangle has the item view's position and size, and is handed to the
                // viewer which shows the tooltip against it.
                var deviceBounds = new Rect
                {
                    X = x,
                    Y = y,
                    Width = itemView.Width,
                    Height = itemView.Height
                };

                // In right-to-left layout the X is mirrored across the viewer's width: with viewer
                // Width 400, X 20 and item Width 40, X becomes 400 - 60 = 340.
                if (pdfViewer.FlowDirection == FlowDirection.RightToLeft)
                {
                    deviceBounds.X = pdfViewer.Width - (deviceBounds.X + deviceBounds.Width);
                }

                // A horizontal toolbar shows the tooltip below the item; any other orientation
                // shows it to the left.
                TooltipPosition position = isHorizontalOrientation ? TooltipPosition.Bottom : TooltipPosition.Left;
                pdfViewer.ShowToolTip(text, deviceBounds, position);
            }
        }

        /// <summary>
        /// Event triggered on trailing items touched.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Toolbar touched event arguments</param>
        private void TopToolbar_Touch(object? sender, ToolbarTouchEventArgs e)
        {
            // The previously touched icon is reset to transparent first, so only the icon under
            // the latest touch can carry the pressed color.
            if (this.iconView != null)
            {
                this.iconView.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
            }

            // iconView now tracks the view of the item under this touch, or null when the touch
            // hits no item view.
            this.iconView = (e != null && e.ToolbarItem?.View != null ? e.ToolbarItem?.View : null);
            // Only a Pressed action on an enabled icon applies the viewer's pressed color;
            // release, move and touches on disabled icons leave it transparent, which also clears
            // the highlight when the finger lifts.
            if (this.iconView != null && e != null && e.PointerAction == Core.Internals.PointerActions.Pressed && this.iconView.IsEnabled)
            {
                this.iconView.BackgroundColor = this.pdfViewer?.MobileToolbarIconIsPressedColor;
            }
            else if (this.iconView != null)
            {
                this.iconView.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
            }
        }
        /// <summary>
        /// Sender for top toolbar tapped event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Top toolbar tapped event argument</param>
        private void TopToolbar_Tapped(object? sender, ToolbarTappedEventArgs e)
        {
            // The tapped item's name selects the action; an item without a name is ignored.
            var tappedItem = e.NewToolbarItem?.Name;
            if (tappedItem == null || e.NewToolbarItem == null)
            {
                return;
            }

            if (e.NewToolbarItem.View != null)
            {
                // The tapped view's accessibility text is set from its item name on every tap.
                e.NewToolbarItem.View.SetAccessibility(tappedItem, "");
            }

            // MoreItem first leaves any annotation mode and lazily creates the more-option
            // toolbar, registering it in the viewer's Toolbars list once.
            if (this.pdfViewer != null && tappedItem.Equals("MoreItem"))
            {
                pdfViewer.AnnotationMode = AnnotationMode.None;
                if (this.pdfViewer.MoreOptionToolbarViewMobile == null)
                {
                    this.pdfViewer.MoreOptionToolbarViewMobile = new MoreOptionToolbarView(this.pdfViewer);
                    this.pdfViewer.Toolbars?.Add(this.pdfViewer.MoreOptionToolbarViewMobile);
                }

                // Show the container.
                if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile == null && pdfViewer?.MoreOptionToolbarViewMobile?.ScrollableToolbar?.LeadingItems != null && pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar.IsVisible)
                {
                    // The container is built only on the first tap that finds the more-option
                    // toolbar visible. Its height is its HeightRequest plus the sum of each
                    // leading item's HeightRequest plus 16; three items of 40 add 136.
                    this.pdfViewer.MoreOptionToolbarLayoutViewMobile = new MoreOptionToolbarLayout();
                    // The margin uses the same formula as Icon_PropertyChanged, so the popup opens
                    // under the icon before any later property change re-places it.
                    if (e != null && e.NewToolbarItem != null && e.NewToolbarItem.View != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.Margin = new Thickness(e.NewToolbarItem.View.X + (e.NewToolbarItem.View.Width / 2) - ToolbarConstants.MoreOptionToolbarWidth, ToolbarConstants.MoreOptionToolbarTopMargin, 0, 0);
                    // Setting the width to MoreOptionToolbarWidth is what makes the margin formula
                    // put the container's right edge at the icon's center.
                    this.pdfViewer.MoreOptionToolbarLayoutViewMobile.WidthRequest = ToolbarConstants.MoreOptionToolbarWidth;
                    if (pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar.LeadingItems != null && pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar.LeadingItems.Count > 0)
                    {
                        for (int index = 0; index < pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar.LeadingItems.Count; index++)
                        {
                            View? item = pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar.LeadingItems[index].View;
                            if (item != null)
                            {
                                this.pdfViewer.MoreOptionToolbarLayoutViewMobile.HeightRequest += item.HeightRequest;
                            }
                        }

                        this.pdfViewer.MoreOptionToolbarLayoutViewMobile.HeightRequest += 16;
                    }

                    this.pdfViewer.MoreOptionToolbarLayoutViewMobile.VerticalOptions = LayoutOptions.Start;
                    // The more-option toolbar is hosted inside the container, which is added to
                    // the viewer's toolbar grid and aligned to its top.
                    this.pdfViewer.MoreOptionToolbarLayoutViewMobile.Content = this.pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar;
                    this.pdfViewer.ToolbarGridView?.Children.Add(this.pdfViewer.MoreOptionToolbarLayoutViewMobile);
                }
                else if (this.pdfViewer?.MoreOptionToolbarLayoutViewMobile != null)
                {
                    // Once the container exists, later taps only flip its visibility; the toolbar
                    // inside it is not rebuilt.
                    this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = !this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible;
                }

                // Show the toolbar.
                if (this.pdfViewer?.MoreOptionToolbarViewMobile != null)
                {
                    // The more-option toolbar and its scrollable part are only ever switched on
                    // here, never off; showing and hiding is done through the container above.
                    if (!this.pdfViewer.MoreOptionToolbarViewMobile.IsVisible)
                    {
                        if (this.pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar.IsVisible = true;
                        this.pdfViewer.MoreOptionToolbarViewMobile.IsVisible = true;
                    }
                }

                // Hide the search toolbar
                if (this.pdfViewer?.SearchToolbarViewMobile?.ScrollableToolbar != null)
                {
                    // Opening the more-option popup hides the search toolbar and, below, the page
                    // settings and zoom mode popups.
                    this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
                }

                if (this.pdfViewer != null && this.pdfViewer.PageSettingsLayoutViewMobile != null)
                {
                    this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                }

                if (this.pdfViewer != null && this.pdfViewer.ZoomModeViewMobile != null)
                {
                    this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
                }
            }
            else if (tappedItem.Equals("Undo"))
            {
                // The viewer's undo command is run with true as its parameter; nothing happens if
                // the viewer or the command is null.
                this.pdfViewer?.UndoCommand?.Execute(true);
            }
            else if (tappedItem.Equals("Redo"))
            {
                // Same pattern for redo through the viewer's redo command.
                this.pdfViewer?.RedoCommand?.Execute(true);
            }
            else if (this.pdfViewer != null && tappedItem.Equals("Search"))
            {
                // The search toolbar is created lazily on the first Search tap and registered in
                // Toolbars once.
                if (this.pdfViewer.SearchToolbarViewMobile == null)
                {
                    this.pdfViewer.SearchToolbarViewMobile = new SearchToolbar(this.pdfViewer);
                    this.pdfViewer.Toolbars?.Add(this.pdfViewer.SearchToolbarViewMobile);
                }

                pdfViewer.AnnotationMode = AnnotationMode.None;
                // IsAddedInView guards against adding the search toolbar to the top grid twice;
                // the first tap adds it, shows it and focuses its entry.
                if (!this.pdfViewer.SearchToolbarViewMobile.IsAddedInView)
                {
                    this.pdfViewer.SearchToolbarViewMobile.IsAddedInView = true;
                    this.pdfViewer.TopToolbarGridViewMobile?.Children.Add(this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar);
                    if (this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = true;
                    (this.pdfViewer.SearchToolbarViewMobile as SearchToolbar)?.FocusEntry();
                }
                else
                {
                    // Later taps flip the search toolbar's visibility and focus or unfocus the
                    // entry to match, so a hidden search bar does not keep the keyboard up.
                    if (this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = !this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible;
                    if (this.pdfViewer.SearchToolbarViewMobile as SearchToolbar is { } searchToolbar)
                    {
                        if (this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible)
                            searchToolbar.FocusEntry();
                        else searchToolbar.UnfocusEntry();
                    }
                }

                // Opening or closing search hides the more-option, page settings and zoom mode
                // popups.
                if (this.pdfViewer?.MoreOptionToolbarLayoutViewMobile != null)
                {
                    this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                }

                if (this.pdfViewer != null && this.pdfViewer.PageSettingsLayoutViewMobile != null)
                {
                    this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                }

                if (this.pdfViewer != null && this.pdfViewer.ZoomModeViewMobile != null)
                {
                    this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
                }
            }
            else
            {
                // ZoomMode lazily creates the zoom toolbar; unlike the more-option and search
                // toolbars it is not added to Toolbars here.
                if (this.pdfViewer != null && tappedItem.Equals("ZoomMode"))
                {
                    if (this.pdfViewer.ZoomModeToolbarMobile == null)
                    {
                        this.pdfViewer.ZoomModeToolbarMobile = new ZoomToolbar(this.pdfViewer);
                    }

                    pdfViewer.AnnotationMode = AnnotationMode.None;
                    if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                    if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                    // The zoom mode container is built on the first ZoomMode tap with a fixed
                    // width of 184 and a margin 125 units further left than the more-option
                    // popup's.
                    if (this.pdfViewer.ZoomModeViewMobile == null)
                    {
                        this.pdfViewer.ZoomModeViewMobile = new ZoomModeView();
                        if (e.NewToolbarItem.View != null) this.pdfViewer.ZoomModeViewMobile.Margin = new Thickness(e.NewToolbarItem.View.X + (e.NewToolbarItem.View.Width / 2) - ToolbarConstants.MoreOptionToolbarWidth - 125, ToolbarConstants.MoreOptionToolbarTopMargin, 0, 0);
                        this.pdfViewer.ZoomModeViewMobile.WidthRequest = 184;
                        // The height adds each zoom toolbar item's HeightRequest plus 16. This
                        // block runs when the more-option toolbar exists with leading items, the
                        // next block when it does not exist at all; if it exists with no leading
                        // items, neither adds anything.
                        if (this.pdfViewer != null && this.pdfViewer.ZoomModeToolbarMobile != null && this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar != null && this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar.LeadingItems != null && this.pdfViewer.MoreOptionToolbarViewMobile != null && this.pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar?.LeadingItems?.Count > 0)
                        {
                            for (int index = 0; index < this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar.LeadingItems.Count; index++)
                            {
                                View? item = this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar.LeadingItems[index].View;
                                if (item != null)
                                {
                                    this.pdfViewer.ZoomModeViewMobile.HeightRequest += item.HeightRequest;
                                }
                            }

                            this.pdfViewer.ZoomModeViewMobile.HeightRequest += 16;
                        }

                        if (this.pdfViewer != null && this.pdfViewer.ZoomModeToolbarMobile != null && this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar != null && this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar.LeadingItems != null && this.pdfViewer.MoreOptionToolbarViewMobile == null)
                        {
                            for (int index = 0; index < this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar.LeadingItems.Count; index++)
                            {
                                View? item = this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar.LeadingItems[index].View;
                                if (item != null)
                                {
                                    this.pdfViewer.ZoomModeViewMobile.HeightRequest += item.HeightRequest;
                                }
                            }

                            this.pdfViewer.ZoomModeViewMobile.HeightRequest += 16;
                        }

                        // The zoom toolbar is hosted inside the container, which is added to the
                        // viewer's toolbar grid and aligned to its top.
                        if (this.pdfViewer != null && this.pdfViewer.ZoomModeToolbarMobile != null)
                        {
                            this.pdfViewer.ZoomModeViewMobile.VerticalOptions = LayoutOptions.Start;
                            this.pdfViewer.ZoomModeViewMobile.Content = this.pdfViewer.ZoomModeToolbarMobile.ScrollableToolbar;
                            this.pdfViewer.ToolbarGridView?.Children.Add(this.pdfViewer.ZoomModeViewMobile);
                        }
                    }
                    else
                    {
                        if (this.pdfViewer != null && this.pdfViewer.ZoomModeViewMobile != null)
                        {
                            // After creation, each ZoomMode tap only flips the container's
                            // visibility.
                            this.pdfViewer.ZoomModeViewMobile.IsVisible = !this.pdfViewer.ZoomModeViewMobile.IsVisible;
                        }
                    }

                    if (this.pdfViewer?.SearchToolbarViewMobile?.ScrollableToolbar != null)
                    {
                        // Opening the zoom popup hides the search toolbar; the more-option and
                        // page settings popups were hidden above.
                        this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
                    }
                }
                else if (this.pdfViewer != null && tappedItem.Equals("PageSettings"))
                {
                    // PageSettings lazily creates the page layout toolbar, and also makes sure the
                    // more-option toolbar exists, since the height calculation below reads its
                    // leading items.
                    if (this.pdfViewer.PageSettingsLayoutMobile == null)
                    {
                        this.pdfViewer.PageSettingsLayoutMobile = new PageLayoutModeToolbar(this.pdfViewer);
                    }

                    if (this.pdfViewer.MoreOptionToolbarViewMobile == null)
                    {
                        this.pdfViewer.MoreOptionToolbarViewMobile = new MoreOptionToolbarView(this.pdfViewer);
                        this.pdfViewer.Toolbars?.Add(this.pdfViewer.MoreOptionToolbarViewMobile);
                    }

                    pdfViewer.AnnotationMode = AnnotationMode.None;
                    if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                    // The page settings container is built on the first tap with width 184 and a
                    // margin 100 units further left than the more-option popup's; its height only
                    // gets the item heights plus 16 when the more-option toolbar has leading
                    // items.
                    if (this.pdfViewer.PageSettingsLayoutViewMobile == null)
                    {
                        this.pdfViewer.PageSettingsLayoutViewMobile = new PageSettingsLayoutView();
                        if (e.NewToolbarItem.View != null) this.pdfViewer.PageSettingsLayoutViewMobile.Margin = new Thickness(e.NewToolbarItem.View.X + (e.NewToolbarItem.View.Width / 2) - ToolbarConstants.MoreOptionToolbarWidth - 100, ToolbarConstants.MoreOptionToolbarTopMargin, 0, 0);
                        this.pdfViewer.PageSettingsLayoutViewMobile.WidthRequest = 184;
                        if (this.pdfViewer.PageSettingsLayoutMobile != null && this.pdfViewer.PageSettingsLayoutMobile.ScrollableToolbar != null && this.pdfViewer.PageSettingsLayoutMobile.ScrollableToolbar.LeadingItems != null && this.pdfViewer.MoreOptionToolbarViewMobile != null && this.pdfViewer.MoreOptionToolbarViewMobile.ScrollableToolbar?.LeadingItems?.Count > 0)
                        {
                            for (int index = 0; index < this.pdfViewer.PageSettingsLayoutMobile.ScrollableToolbar.LeadingItems.Count; index++)
                            {
                                View? item = this.pdfViewer.PageSettingsLayoutMobile.ScrollableToolbar.LeadingItems[index].View;
                                if (item != null)
                                {
                                    this.pdfViewer.PageSettingsLayoutViewMobile.HeightRequest += item.HeightRequest;
                                }
                            }

                            this.pdfViewer.PageSettingsLayoutViewMobile.HeightRequest += 16;
                        }

                        if (this.pdfViewer != null && this.pdfViewer.PageSettingsLayoutMobile != null)
                        {
                            this.pdfViewer.PageSettingsLayoutViewMobile.VerticalOptions = LayoutOptions.Start;
                            this.pdfViewer.PageSettingsLayoutViewMobile.Content = this.pdfViewer.PageSettingsLayoutMobile.ScrollableToolbar;
                            this.pdfViewer.ToolbarGridView?.Children.Add(this.pdfViewer.PageSettingsLayoutViewMobile);
                        }
                    }
                    else
                    {
                        if (this.pdfViewer != null && this.pdfViewer.PageSettingsLayoutViewMobile != null)
                        {
                            // After creation, each PageSettings tap only flips the container's
                            // visibility.
                            this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = !this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible;
                        }
                    }

                    if (this.pdfViewer?.SearchToolbarViewMobile?.ScrollableToolbar != null)
                    {
                        // Opening page settings hides the search toolbar and the zoom mode popup;
                        // the more-option popup was hidden above.
                        this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
                    }

                    if (this.pdfViewer?.ZoomModeViewMobile != null)
                    {
                        this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Hides the toolbar.
        /// </summary>
        /// <param name="isVisible">Bool value</param>
        internal override void ChangeVisibility(bool isVisible)
        {
            // Shows or hides the top toolbar grid and collapses the first row of the viewer's
            // toolbar grid to 0 or restores it to 64, so hidden toolbars leave no gap; nothing
            // happens unless both grids exist, and row 0 must be defined.
            if (this.pdfViewer?.ToolbarGridView != null && this.pdfViewer.TopToolbarGridViewMobile != null)
            {
                this.pdfViewer.TopToolbarGridViewMobile.IsVisible = isVisible;
                if (!isVisible)
                {
                    this.pdfViewer.ToolbarGridView.RowDefinitions[0].Height = new GridLength(0);
                }
                else
                {
                    this.pdfViewer.ToolbarGridView.RowDefinitions[0].Height = new GridLength(64);
                }
            }
        }

        /// <summary>
        /// Treats i as an index across leading items, then middle Items, then trailing items. With
        /// 2 leading and 3 middle items, i = 1 inserts into leading at 1, i = 2 inserts into Items
        /// at 0, i = 4 into Items at 2, and i = 5 into trailing at 0. The new SfToolbarItem reuses
        /// the given item's view and name.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            if (i >= 0)
            {
                if (ScrollableToolbar?.LeadingItems != null && ScrollableToolbar.LeadingItems.Count > i)
                {
                    this.ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem()
                    {
                        View = toolbarItem.View,
                        Name = toolbarItem.Name
                    });
                }
                else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count + this.ScrollableToolbar.Items.Count > i)
                {
                    ScrollableToolbar?.Items?.Insert(int.Abs(i - ScrollableToolbar.LeadingItems.Count), new SfToolbarItem()
                    {
                        View = toolbarItem.View,
                        Name = toolbarItem.Name
                    });
                }
                else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar?.TrailingItems != null)
                {
                    ScrollableToolbar.TrailingItems.Insert(int.Abs(i - ScrollableToolbar.LeadingItems.Count - ScrollableToolbar.Items.Count), new SfToolbarItem()
                    {
                        View = toolbarItem.View,
                        Name = toolbarItem.Name
                    });
                }
            }
            else
            {
                // A negative index appends the item to the end of the trailing group.
                ScrollableToolbar?.TrailingItems?.Add(new SfToolbarItem()
                {
                    View = toolbarItem.View,
                    Name = toolbarItem.Name
                });
            }
        }
    }

    #endregion
}

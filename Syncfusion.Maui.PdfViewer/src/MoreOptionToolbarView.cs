/*
 * Builds the mobile "more options" menu as a vertical toolbar with two entries, Outline and Print,
 * and handles taps, touches and teardown for them. The constructor sets the scrollable toolbar to
 * vertical and gives it an empty leading list before AddItems fills it. AddItems puts each button
 * both into that leading list and into Items, then subscribes the tap, touch and long-press
 * handlers. A tap hides the viewer's more-option layout, resets the annotation mode and then
 * toggles the outline view or starts printing. DisposeItem undoes AddItems: it unsubscribes the
 * handlers, detaches the views, clears every collection and drops the toolbar references.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.Maui.Core.Internals;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using System;
using Syncfusion.Maui.Themes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Syncfusion.Maui.PdfViewer
{
    internal class MoreOptionToolbarView : Toolbar
    {
        #region Fields

        /// <summary>
        /// Holds the item view that was touched last, so its pressed highlight can be cleared when
        /// the next touch event arrives.
        /// </summary>
        private Microsoft.Maui.Controls.View? iconView;

        SfPdfViewer? pdfViewer;

        string outlineText= SfPdfViewerResources.GetLocalizedString("Outline") ?? "Outline";

        string printText = SfPdfViewerResources.GetLocalizedString("Print") ?? "Print";

        #endregion

        #region Constructor

        /// <summary>
        /// The pdfviewer argument is kept for flow direction, the pressed colour, the visibility
        /// switches and the print and outline actions.
        /// </summary>
        public MoreOptionToolbarView(SfPdfViewer pdfviewer)
        {
            pdfViewer = pdfviewer;
            Name = "MoreOptionToolbar";
            // The leading list must exist before AddItems, because AddItems adds to it through
            // null-conditional calls that would otherwise skip every button without error.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Orientation = ToolbarOrientation.Vertical;
                this.ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            }
            // Each key becomes the item's Name; Toolbar_Tapped compares names to "Outline" and
            // "Print", so a renamed key stops its action. Each value is an icon glyph and a
            // localized caption.
            var ToolbarIconsItems = new Dictionary<string, (string, string)>();
            // Items has to be created before AddItems, which registers each button in it.
            Items = new ToolbarItemCollection(this);
            ToolbarIconsItems.Add("Outline", (ToolbarMaterialFontName.Bookmark, outlineText));
            ToolbarIconsItems.Add("Print", (ToolbarMaterialFontName.Print, printText));
            this.AddItems(ToolbarIconsItems);
            if (this.ScrollableToolbar != null)
                this.ScrollableToolbar.Background = Colors.Transparent;
            
        }

        #endregion



        #region Methods      
        /// <summary>
        /// Undoes AddItems and releases the three toolbars. Views are detached from items only when
        /// a toolbar's trailing, leading and main lists are all non-null. After the clears, all
        /// three toolbars, FixedToolbarView and the tracked icon are set to null, so nothing on
        /// this instance works afterwards.
        /// </summary>
        internal void DisposeItem()
        {
            // Unsubscribe events
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Tapped -= Toolbar_Tapped;
                this.ScrollableToolbar.Touch -= MoreOption_Touch;
                this.ScrollableToolbar.LongPressed -= MoreOption_LongPressed;
            }

            // Clear SfToolbar parent
            if (this.ScrollableToolbar?.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null && this.ScrollableToolbar.Items != null)
            {
                foreach (var item in this.ScrollableToolbar.TrailingItems)
                {
                    if (item != null)
                        item.View = null;
                }
                foreach (var item in this.ScrollableToolbar.LeadingItems)
                {
                    if (item != null)
                        item.View = null;
                }
                foreach (var item in this.ScrollableToolbar.Items)
                {
                    if (item != null)
                        item.View = null;
                }
            }
            // The clears run even when the detach loops were skipped, because each call is
            // null-conditional.
            this.ScrollableToolbar?.Items?.Clear();
            this.ScrollableToolbar?.TrailingItems?.Clear();
            this.ScrollableToolbar?.LeadingItems?.Clear();
            this.ScrollableToolbar?.Clear();
            this.ScrollableToolbar = null;
            if (this.FixedToolbar?.TrailingItems != null && this.FixedToolbar.LeadingItems != null && this.FixedToolbar.Items != null)
            {
                foreach (var item in this.FixedToolbar.TrailingItems)
                {
                    if (item != null)
                        item.View = null;
                }
                foreach (var item in this.FixedToolbar.LeadingItems)
                {
                    if (item != null)
                        item.View = null;
                }
                foreach (var item in this.FixedToolbar.Items)
                {
                    if (item != null)
                        item.View = null;
                }
            }
            this.FixedToolbar?.Items?.Clear();
            this.FixedToolbar?.TrailingItems?.Clear();
            this.FixedToolbar?.LeadingItems?.Clear();
            this.FixedToolbar?.Clear();
            this.FixedToolbar = null;
            if (this.OverlayToolbar?.TrailingItems != null && this.OverlayToolbar.LeadingItems != null && this.OverlayToolbar.Items != null)
            {
                foreach (var item in this.OverlayToolbar.TrailingItems)
                {
                    if (item != null)
                        item.View = null;
                }
                foreach (var item in this.OverlayToolbar.LeadingItems)
                {
                    if (item != null)
                        item.View = null;
                }
                foreach (var item in this.OverlayToolbar.Items)
                {
                    if (item != null)
                        item.View = null;
                }
            }
            this.OverlayToolbar?.Items?.Clear();
            this.OverlayToolbar?.TrailingItems?.Clear();
            this.OverlayToolbar?.LeadingItems?.Clear();
            this.OverlayToolbar?.Clear();
            this.OverlayToolbar = null;
            this.FixedToolbarView = null;

            // Release the last touched icon view
            this.iconView = null;
        }

        /// <summary>
        /// The same button view is placed in two collections: inside an SfToolbarItem for the
        /// visible scrollable toolbar, and inside a ToolbarItem for Items.
        /// </summary>
        internal void AddItems(Dictionary<string, (string, string)> ToolbarIconsItems)
        {
            foreach (var item in ToolbarIconsItems)
            {
                var custombutton = new ToolbarButtonIcon(item.Value.Item1, item.Value.Item2, true);
                // Right-to-left layout puts a 16-unit gap on the label's left side; otherwise the
                // whole button's margin is set to zero.
                if (pdfViewer != null && pdfViewer.FlowDirection == Microsoft.Maui.FlowDirection.RightToLeft)
                {
                    if (custombutton.IconLabel != null)
                        custombutton.IconLabel.Margin = new Microsoft.Maui.Thickness(16, 0, 0, 0);
                }
                else
                {
                    custombutton.Margin = new Microsoft.Maui.Thickness(0);
                }
                // The dictionary key becomes the item name, which the tap handler later reads from
                // e.NewToolbarItem.Name.
                this.ScrollableToolbar?.LeadingItems?.Add(new Syncfusion.Maui.Core.Internals.SfToolbarItem() { View = custombutton, Name = item.Key });

                var toolbarItem = new ToolbarItem(custombutton, item.Key);
                Items?.AddExistingItem(toolbarItem);
            }

            if (this.ScrollableToolbar != null)
            {
                // These three subscriptions are removed again in DisposeItem.
                this.ScrollableToolbar.Tapped += Toolbar_Tapped;
                this.ScrollableToolbar.Touch += MoreOption_Touch;
                this.ScrollableToolbar.LongPressed += MoreOption_LongPressed;
            }
        }

        /// <summary>
        /// Items without a name are ignored. Otherwise the item view's accessibility description is
        /// set to its name, and the name decides the action.
        /// </summary>
        private void Toolbar_Tapped(object? sender, ToolbarTappedEventArgs e)
        {
            string? itemName = e.NewToolbarItem?.Name;

            if (itemName == null)
                return;

            if (e?.NewToolbarItem?.View is not null)
            {
                e.NewToolbarItem.View.SetAccessibility(description: itemName, hint: "");
            }

            if (itemName.Equals("Outline"))
            {
                // Both actions clear the annotation mode and hide the more-option popup first, so
                // the menu closes before the outline opens or printing starts.
                this.pdfViewer.AnnotationMode = AnnotationMode.None;
                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                // Toggles the outline, so tapping Outline again closes it.
                this.pdfViewer.IsOutlineViewVisible = !this.pdfViewer.IsOutlineViewVisible;
            }
            
            if(itemName.Equals("Print"))
            {
                this.pdfViewer.AnnotationMode = AnnotationMode.None;
                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                pdfViewer.PrintDocument();

            }
        }

        private void MoreOption_LongPressed(object? sender, ToolbarLongPressEventArgs e)
        {

        }

        /// <summary>
        /// Keeps at most one highlighted icon. The previous view is cleared first, then the touched
        /// view gets the pressed colour only for a Pressed action; every other pointer action
        /// leaves it transparent.
        /// </summary>
        private void MoreOption_Touch(object? sender, ToolbarTouchEventArgs e)
        {
            // Reset background of previous icon
            if (this.iconView != null)
            {
                this.iconView.BackgroundColor = Colors.Transparent;
            }


            // Becomes null when the event carries no item view, and then nothing is highlighted.
            this.iconView = e?.ToolbarItem?.View;


            if (this.iconView != null && e?.PointerAction == PointerActions.Pressed)
            {
                this.iconView.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
            }
            else if (this.iconView != null)
            {
                this.iconView.BackgroundColor = Colors.Transparent;
            }
        }

        /// <summary>
        /// Hiding also removes the scrollable toolbar from the viewer's toolbar grid; showing only
        /// sets the visibility flags. The popup layout's visibility is kept in step with the
        /// toolbar's.
        /// </summary>
        internal override void ChangeVisibility(bool isVisible)
        {
            if (this.ScrollableToolbar != null)
                this.ScrollableToolbar.IsVisible = isVisible;
            if (pdfViewer?.ToolbarGridView != null)
            {
                if (!isVisible)
                {
                    pdfViewer.ToolbarGridView.Children.Remove(this.ScrollableToolbar);
                }
            }

            if (pdfViewer?.MoreOptionToolbarLayoutViewMobile != null)
                pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = isVisible;
        }

        /// <summary>
        /// Maps a flat index onto leading, then main, then trailing items. Negative indexes append
        /// to the leading items. For example, with 2 leading and 3 main items, i = 1 goes into the
        /// leading list at 1. i = 3 goes into the main items at 3 - 2 = 1, and i = 6 goes into the
        /// trailing items at 6 - 2 - 3 = 1.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            if (i >= 0)
            {
                if (ScrollableToolbar?.LeadingItems != null && ScrollableToolbar.LeadingItems.Count > i)
                {
                    ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
                }
                else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && (ScrollableToolbar.LeadingItems.Count + ScrollableToolbar.Items.Count) > i)
                {
                    ScrollableToolbar?.Items?.Insert(Math.Abs(i - ScrollableToolbar.LeadingItems.Count), new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
                }
                else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && ScrollableToolbar?.TrailingItems != null)
                {
                    // Reached when i is at least the leading count plus the main count, so the
                    // offset is never negative.
                    ScrollableToolbar.TrailingItems.Insert(Math.Abs(i - ScrollableToolbar.LeadingItems.Count - ScrollableToolbar.Items.Count), new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
                }
            }
            else
            {
                ScrollableToolbar?.LeadingItems?.Add(new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
            }

        }

        #endregion
    }
}

/*
 * Builds and runs the mobile overlay toolbar for choosing a text markup annotation type:
 * highlight, underline, strike-out or squiggly. The constructor creates the overlay toolbar and
 * its empty item collections, then AddItems turns an icon table into a back icon plus trailing
 * buttons and subscribes the tap and touch handlers. Tapping a button creates the matching edit
 * toolbar on the viewer if it does not exist yet, switches the viewer's AnnotationMode and hides
 * the more-options layout. DisposeItem tears down the scrollable, fixed and overlay toolbars, and
 * AddItemInToolbar maps one flat index onto the leading, middle and trailing collections.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    internal class TextMarkupToolbarView : Toolbar
    {
        /// <summary>
        /// The viewer whose annotation mode, colors and toolbar properties this view reads and
        /// changes; the handlers dereference it with ! and so rely on the constructor having set
        /// it.
        /// </summary>
        private SfPdfViewer? pdfViewer;

        public TextMarkupToolbarView(SfPdfViewer pdfviewer)
        {
            pdfViewer = pdfviewer;
            Name = "TextMarkupToolbar";
            // The overlay toolbar and both item collections must exist before AddItems runs,
            // because AddItems adds buttons through null-conditional calls and would otherwise
            // skip them without an error.
            OverlayToolbar = new Syncfusion.Maui.Core.Internals.SfOverlayToolbar();
            OverlayToolbar.TrailingItems = new System.Collections.ObjectModel.ObservableCollection<Syncfusion.Maui.Core.Internals.SfToolbarItem>();
            OverlayToolbar.LeadingItems = new System.Collections.ObjectModel.ObservableCollection<Syncfusion.Maui.Core.Internals.SfToolbarItem>();

            // Created before AddItems, which registers each button through Items?.AddExistingItem.
            Items = new ToolbarItemCollection(this);
            
            // Each key becomes the item Name that TextMarkupToolbar_Tapped matches against, so a
            // renamed key stops that button from doing anything; "TextMarkupToolbarBackIcon" is
            // the one key handled as the back icon instead of a button.
            var ToolbarIconsItems = new Dictionary<string, (string, Color)>()
                {
                    {"TextMarkupToolbarBackIcon", (ToolbarMaterialFontName.BackIcon, null)},
                    {"Highlight", (ToolbarMaterialFontName.Highlight, null)},
                    {"Underline", (ToolbarMaterialFontName.Underline, null)},
                    {"StrikeOut", (ToolbarMaterialFontName.StrikeThrough, null)},
                    {"Squiggly", (ToolbarMaterialFontName.Squiggly, null)},
                };

            this.AddItems(ToolbarIconsItems);

            OverlayToolbar.Background = pdfViewer.MobileToolbarBackgroundColor;
        }

        /// <summary>
        /// For each toolbar it first sets View to null on every item in its trailing, leading and
        /// middle lists, then clears those lists, then drops the toolbar reference; because each
        /// reference ends up null, a second call finds nothing to do.
        /// </summary>
        internal void DisposeItem()
        {
            // The loops that detach views run only when all three lists exist, but the Clear calls
            // below still run on whichever lists are present.
            if (ScrollableToolbar != null && ScrollableToolbar.TrailingItems != null && ScrollableToolbar.LeadingItems != null && ScrollableToolbar.Items != null)
            {
                for (var i = 0; i < ScrollableToolbar.TrailingItems.Count; i++)
                {
                    var item = ScrollableToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < ScrollableToolbar.LeadingItems.Count; i++)
                {
                    var item = ScrollableToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < ScrollableToolbar.Items.Count; i++)
                {
                    var item = ScrollableToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }
            }

            ScrollableToolbar?.Items?.Clear();
            ScrollableToolbar?.TrailingItems?.Clear();
            ScrollableToolbar?.LeadingItems?.Clear();
            ScrollableToolbar?.Clear();

            ScrollableToolbar = null;

            if (FixedToolbar != null && FixedToolbar.TrailingItems != null && FixedToolbar.LeadingItems != null && FixedToolbar.Items != null)
            {
                for (var i = 0; i < FixedToolbar.TrailingItems.Count; i++)
                {
                    var item = FixedToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < FixedToolbar.LeadingItems.Count; i++)
                {
                    var item = FixedToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < FixedToolbar.Items.Count; i++)
                {
                    var item = FixedToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }
            }

            FixedToolbar?.Items?.Clear();
            FixedToolbar?.TrailingItems?.Clear();
            FixedToolbar?.LeadingItems?.Clear();
            FixedToolbar?.Clear();

            FixedToolbar = null;

            // The overlay toolbar gets the same detach-then-clear treatment, but it then has its
            // collections nulled, is disposed and has its handler disconnected.
            if(OverlayToolbar?.TrailingItems != null && OverlayToolbar?.LeadingItems != null && OverlayToolbar?.Items != null) 
            {
                for (var i = 0; i < OverlayToolbar?.TrailingItems.Count; i++)
                {
                    var item = OverlayToolbar?.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < OverlayToolbar?.LeadingItems.Count; i++)
                {
                    var item = OverlayToolbar?.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }

                for (var i = 0; i < OverlayToolbar?.Items.Count; i++)
                {
                    var item = OverlayToolbar?.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                        item = null;
                    }
                }
            }
            
            OverlayToolbar?.Items?.Clear();
            OverlayToolbar?.TrailingItems?.Clear();
            OverlayToolbar?.LeadingItems?.Clear();

            // Once the collections are nulled, any later AddItemInToolbar call on this instance
            // finds nothing to add to and does nothing.
            if (OverlayToolbar?.Items != null)
            {
                OverlayToolbar.Items = null;
            }
            
            if (OverlayToolbar?.TrailingItems != null)
            {
                OverlayToolbar.TrailingItems = null;
            }
            
            if (OverlayToolbar?.LeadingItems != null)
            {
                OverlayToolbar.LeadingItems = null;
            }

            OverlayToolbar?.Dispose();
            
            OverlayToolbar?.Children.Clear();
            OverlayToolbar?.Clear();
            
            // The handler is disconnected before the Handler property is cleared, so the platform
            // view is released while the handler is still reachable.
            OverlayToolbar?.Handler?.DisconnectHandler();

            if (OverlayToolbar != null) OverlayToolbar.Handler = null;
            OverlayToolbar = null;
            FixedToolbarView = null;
        }

        /// <summary>
        /// Each entry becomes a ToolbarButtonIcon built from its glyph and color; the back entry
        /// becomes BackIcon with its own tap gesture, and every other entry is added both to the
        /// overlay's trailing items and to Items. The tap and touch handlers are subscribed after
        /// the loop on every call, so calling this again adds another subscription.
        /// </summary>
        internal void AddItems(Dictionary<string, (string, Color)> ToolbarIconsItems)
        {
            foreach (var item in ToolbarIconsItems)
            {
                var toolbarButtonIcon = new ToolbarButtonIcon(item.Value.Item1, item.Value.Item2);

                // If OverlayToolbar were null, the back entry would fall through to the else
                // branch and be registered in Items as an ordinary button.
                if (item.Key.Equals("TextMarkupToolbarBackIcon") && OverlayToolbar != null)
                {
                    OverlayToolbar.BackIcon = toolbarButtonIcon;
                    // In right-to-left layout the back icon is rotated 180 degrees so the arrow
                    // points the other way; the direction is read only once, when the icon is
                    // created.
                    if (pdfViewer!.FlowDirection == FlowDirection.RightToLeft)
                    {
                        OverlayToolbar.BackIcon.Rotation = 180;
                    }
                    var backIconTapGestureRecognizer = new TapGestureRecognizer();
                    
                    backIconTapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;

                    OverlayToolbar.BackIcon.GestureRecognizers.Add(backIconTapGestureRecognizer);
                }
                else
                {
                    // On tablets each button gets 49 units of horizontal margin on both sides; on
                    // other devices it gets 16 on the left and 20 on the right. Both use 12 at the
                    // top and bottom.
                    toolbarButtonIcon.Margin = Microsoft.Maui.Devices.DeviceInfo.Current.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet ? new Thickness(49, 12, 49, 12) : new Thickness(16, 12, 20, 12);
                    OverlayToolbar?.TrailingItems?.Add(new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarButtonIcon, Name = item.Key });
                    
                    // The same icon view backs both the overlay item and this ToolbarItem, so both
                    // entries refer to one on-screen element.
                    var toolbarItem = new ToolbarItem(toolbarButtonIcon, item.Key);
                    Items?.AddExistingItem(toolbarItem);
                }
            }
            
            if(OverlayToolbar != null)
            {
                OverlayToolbar.Tapped += TextMarkupToolbar_Tapped;
                OverlayToolbar.Touch += TextMarkupToolbar_Touch;
            }
        }

        /// <summary>
        /// The back icon resets AnnotationMode to None and hides the more-options layout and the
        /// viewer's text markup overlay. It reaches that overlay through the viewer property, not
        /// through this instance's OverlayToolbar.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
        {
            pdfViewer!.AnnotationMode = AnnotationMode.None;
            if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
            {
                pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
            }

            if (pdfViewer.TextMarkupToolbarViewMobile?.OverlayToolbar != null && pdfViewer.TextMarkupToolbarViewMobile.OverlayToolbar.IsVisible)
            {
                pdfViewer.TextMarkupToolbarViewMobile.OverlayToolbar.IsVisible = false;
            }
        }


        /// <summary>
        /// Shows press feedback: a Pressed pointer action applies the viewer's pressed color, and
        /// any other action resets the background to transparent.
        /// </summary>
        private void TextMarkupToolbar_Touch(object? sender, Syncfusion.Maui.Core.Internals.ToolbarTouchEventArgs e)
        {
            var ToolbarIcons = e?.ToolbarItem?.View;
            if (ToolbarIcons != null && e != null && e.PointerAction == Syncfusion.Maui.Core.Internals.PointerActions.Pressed)
            {
                ToolbarIcons.BackgroundColor = pdfViewer!.MobileToolbarIconIsPressedColor;
            }
            else if (ToolbarIcons != null)
            {
                ToolbarIcons.BackgroundColor = Colors.Transparent;
            }
        }

        /// <summary>
        /// Dispatches on the tapped item's name. Each markup type creates its edit toolbar on the
        /// viewer only if none exists, adding it to Toolbars only at that moment, so repeated taps
        /// reuse it. For example, the first tap on "Underline" creates and adds an
        /// UnderlineAnnotationToolbarView, and the second tap only sets the mode again. An
        /// unmatched name gets accessibility set and nothing more.
        /// </summary>
        private void TextMarkupToolbar_Tapped(object? sender, Syncfusion.Maui.Core.Internals.ToolbarTappedEventArgs e)
        {
            var name = e.NewToolbarItem?.Name;
            if (name == null || pdfViewer == null) { return; }
            
            if(e?.NewToolbarItem?.View != null)
            {
                var semanticProperties = e.NewToolbarItem.View;
                // Applies accessibility to the tapped view using the item's name, an empty string
                // and no heading level.
                semanticProperties.SetAccessibility(name, "", SemanticHeadingLevel.None);
            }

            if (name.Equals("Highlight"))
            {
                if (pdfViewer.HighlightEditToolbarViewMobile == null)
                {
                    pdfViewer.HighlightEditToolbarViewMobile = new HighlightAnnotationToolbarView(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.HighlightEditToolbarViewMobile);
                }

                pdfViewer.AnnotationMode = AnnotationMode.Highlight;

                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                {
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                }
            }
            else if (name.Equals("Underline"))
            {
                if (pdfViewer.UnderlineEditToolbarViewMobile == null)
                {
                    pdfViewer.UnderlineEditToolbarViewMobile = new UnderlineAnnotationToolbarView(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.UnderlineEditToolbarViewMobile);
                }

                pdfViewer.AnnotationMode = AnnotationMode.Underline;

                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                {
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                }
            }
            else if (name.Equals("StrikeOut"))
            {
                if (pdfViewer.StrikeOutEditToolbarViewMobile == null)
                {
                    pdfViewer.StrikeOutEditToolbarViewMobile = new StrikeOutAnnotationToolbarView(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.StrikeOutEditToolbarViewMobile);
                }
                pdfViewer.AnnotationMode = AnnotationMode.StrikeOut;
                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                {
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                }
               
            }
            else if (name.Equals("Squiggly"))
            {
                if (pdfViewer.SquigglyEditToolbarViewMobile == null)
                {
                    pdfViewer.SquigglyEditToolbarViewMobile = new SquigglyAnnotationToolbarView(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.SquigglyEditToolbarViewMobile);
                }
                pdfViewer.AnnotationMode = AnnotationMode.Squiggly;
                if (pdfViewer.MoreOptionToolbarLayoutViewMobile != null)
                {
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                }
            }
        }


        /// <summary>
        /// Hiding sets IsVisible to false and also removes the overlay from the viewer's
        /// ToolbarGridView. Showing only sets IsVisible and does not put the overlay back into that
        /// grid.
        /// </summary>
        internal override void ChangeVisibility(bool isVisible)
        {
            if (OverlayToolbar != null)
            {
                OverlayToolbar.IsVisible = isVisible;
            }
  
            if (pdfViewer?.ToolbarGridView != null)
            {
                if (!isVisible)
                {
                    pdfViewer.ToolbarGridView.Children.Remove(OverlayToolbar);
                }
            }

        }

        /// <summary>
        /// Treats i as a position in leading, then middle, then trailing items taken end to end,
        /// and a negative i appends to the trailing items. After the constructor there are no
        /// leading or middle items and four trailing buttons, so i = 2 skips the first two branches
        /// and inserts at trailing index 2. An i beyond the combined count makes the trailing
        /// Insert throw.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            if (i < 0)
            {
                OverlayToolbar?.TrailingItems?.Add(new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
                return;
            }

            if (OverlayToolbar?.LeadingItems != null && OverlayToolbar?.LeadingItems.Count > i)
            {
                OverlayToolbar?.LeadingItems?.Insert(i, new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
            else if (OverlayToolbar?.Items != null && OverlayToolbar?.LeadingItems != null && OverlayToolbar?.LeadingItems.Count + OverlayToolbar?.Items.Count > i)
            {
                // Reaching this branch means i is at least LeadingItems.Count, so the difference
                // is already the offset into Items. For example, with 2 leading and 3 middle
                // items, i = 3 inserts at middle index 1.
                OverlayToolbar?.Items?.Insert(int.Abs(i - OverlayToolbar.LeadingItems.Count), new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });

            }
            else if (OverlayToolbar?.Items != null && OverlayToolbar?.LeadingItems != null && OverlayToolbar?.TrailingItems != null)
            {
                // The offset into the trailing items comes from subtracting both earlier counts.
                // For example, with 2 leading and 3 middle items, i = 6 inserts at trailing index
                // 1.
                OverlayToolbar?.TrailingItems?.Insert(int.Abs(i - OverlayToolbar.LeadingItems.Count - OverlayToolbar.Items.Count), new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
        }
    }
}

/*
 * Builds a vertical stamp menu with entries for standard stamps, custom stamps, a separator and
 * create stamps, and opens the matching viewer panel when an entry is tapped. The constructor sets
 * the scrollable toolbar's orientation and a fresh LeadingItems collection before calling
 * AddItems, because AddItems appends every entry there and then subscribes the Tapped and Touch
 * handlers. Toolbar_Tapped matches the tapped item's Name against the same localized strings used
 * as keys, then shows or toggles the standard list, the custom list or the custom stamp dialog on
 * the viewer. StampList_Touch keeps the last touched view in iconView to paint and clear press and
 * hover colors. DisposeItem unsubscribes the handlers, detaches item views from the scrollable,
 * fixed and overlay toolbars, and drops every reference.
 */
namespace Syncfusion.Maui.PdfViewer
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Microsoft.Maui.Controls;
    using Core.Internals;
    using Microsoft.Maui;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Core;
    using System.Windows.Input;

    /// <summary>
    /// StampContextMenu is shown when the stamp button is clicked, it allows the user to create stamps.
    /// </summary>
    internal class StampContextMenu : Toolbar
    {
        /// <summary>
        /// PDF Viewer instance
        /// </summary>
        private SfPdfViewer pdfViewer;

        /// <summary>
        /// Represents the icon view in the stamp context menu.
        /// </summary>
        private Microsoft.Maui.Controls.View iconView;

        /// <summary>
        /// Gets or sets the custom stamp icon.
        /// </summary>
        internal Microsoft.Maui.Controls.View CustomStampIcon { get; set; }

        /// <summary>
        /// The constant value for standard stamps icon key.
        /// </summary>
        private string standardStampText = SfPdfViewerResources.GetLocalizedString("StandardStamps") ?? "Standard Stamps";

        /// <summary>
        /// The constant value for custom stamps icon key.
        /// </summary>
        private string customStampText = SfPdfViewerResources.GetLocalizedString("CustomStamps") ?? "Custom Stamps";

        /// <summary>
        /// The constant value for create stamps icon key.
        /// </summary>
        private string createStampsText = SfPdfViewerResources.GetLocalizedString("CreateStamps") ?? "Create Stamps";

        /// <summary>
        /// Initializes a new instance of the <see cref="StampContextMenu"/> class.
        /// </summary>
        /// <param name="pdfviewer">PDF Viewer instance.</param>
        public StampContextMenu(SfPdfViewer pdfviewer)
        {
            this.Name = "StampListView";
            pdfViewer = pdfviewer;

            // LeadingItems must exist before AddItems runs, because AddItems appends through a
            // null-conditional and would otherwise drop every entry from the scrollable toolbar
            // without error.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Orientation = Core.Internals.ToolbarOrientation.Vertical;
                this.ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            }

            // Keys are item names and labels, values are the glyph to draw, or "Separator" for the
            // divider row; Dictionary.Add throws on a duplicate key, so two localized labels with
            // the same text would make construction fail.
            var ToolbarIconItems = new Dictionary<string, string>();
            ToolbarIconItems.Add(standardStampText, ToolbarMaterialFontName.RightArrow);
            ToolbarIconItems.Add(customStampText, ToolbarMaterialFontName.RightArrow);
            ToolbarIconItems.Add("StampSeparator", "Separator"); // Added separator after custom stamps  
            ToolbarIconItems.Add(createStampsText, ToolbarMaterialFontName.Plus);

            this.AddItems(ToolbarIconItems);

            // Only the toolbar itself gets the background here; the separator row takes the same
            // color when AddItems builds it.
            if (ScrollableToolbar != null)
                ScrollableToolbar.Background = pdfViewer.StampContextMenuBackgroundColor;
        }

        /// <summary>
        /// Used to dispose the toolbar items.
        /// </summary>
        internal void DisposeItem()
        {
            // Handlers are removed first, so no tap or touch reaches this menu while its items are
            // being torn down.
            if (ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Tapped -= this.Toolbar_Tapped;
                this.ScrollableToolbar.Touch -= this.StampList_Touch;
            }

            // For each of the three toolbars, item views are detached from the trailing, leading
            // and main collections before those collections are cleared; the walk runs only when
            // all three collections of that toolbar are non-null.
            if (ScrollableToolbar?.Items != null && ScrollableToolbar?.TrailingItems != null && ScrollableToolbar?.LeadingItems != null)
            {
                for (var i = 0; i < ScrollableToolbar.TrailingItems.Count; i++)
                {
                    var item = ScrollableToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }

                for (var i = 0; i < ScrollableToolbar.LeadingItems.Count; i++)
                {
                    var item = ScrollableToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }

                for (var i = 0; i < ScrollableToolbar.Items.Count; i++)
                {
                    var item = ScrollableToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }
            }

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

            // The handler is disconnected before Dispose, and the field is then nulled, so a
            // second DisposeItem call passes through the null-conditional checks without acting.
            ScrollableToolbar?.Children.Clear();
            ScrollableToolbar?.Clear();
            ScrollableToolbar?.Handler?.DisconnectHandler();
            ScrollableToolbar?.Dispose();
            ScrollableToolbar = null;

            if (FixedToolbar?.Items != null && FixedToolbar?.TrailingItems != null && FixedToolbar?.LeadingItems != null)
            {
                for (var i = 0; i < FixedToolbar.TrailingItems.Count; i++)
                {
                    var item = FixedToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }

                for (var i = 0; i < FixedToolbar.LeadingItems.Count; i++)
                {
                    var item = FixedToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }

                for (var i = 0; i < FixedToolbar.Items.Count; i++)
                {
                    var item = FixedToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }
            }

            FixedToolbar?.Items?.Clear();
            FixedToolbar?.TrailingItems?.Clear();
            FixedToolbar?.LeadingItems?.Clear();
            FixedToolbar?.Clear();
            FixedToolbar = null;

            if (OverlayToolbar?.Items != null && OverlayToolbar?.TrailingItems != null && OverlayToolbar?.LeadingItems != null)
            {
                for (var i = 0; i < OverlayToolbar.TrailingItems.Count; i++)
                {
                    var item = OverlayToolbar.TrailingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }

                for (var i = 0; i < OverlayToolbar.LeadingItems.Count; i++)
                {
                    var item = OverlayToolbar.LeadingItems[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }

                for (var i = 0; i < OverlayToolbar.Items.Count; i++)
                {
                    var item = OverlayToolbar.Items[i];
                    if (item != null && item.View != null)
                    {
                        item.View = null;
                    }
                }
            }

            OverlayToolbar?.Items?.Clear();
            OverlayToolbar?.TrailingItems?.Clear();
            OverlayToolbar?.LeadingItems?.Clear();
            OverlayToolbar?.Clear();
            OverlayToolbar = null;
            FixedToolbarView = null;

            this.iconView = null;

            for (var i = 0; i < Items?.toolbarItems?.Count; i++)
            {
                ToolbarItem item = Items.toolbarItems[i];
                Items?.toolbarItems.Remove(item);
            }

            Items?.toolbarItems.Clear();
            Items = null;

            // The viewer reference is dropped last; after this, AddItems adds nothing and the tap
            // and touch handlers find no viewer.
            this.Name = null;
            this.pdfViewer = null;
        }

        /// <summary>
        /// Method used to add items for the stamp context menu.
        /// </summary>
        internal void AddItems(Dictionary<string, string> ToolbarIconsItems)
        {
            // Each entry yields one view, which is added twice: to the scrollable toolbar's
            // leading items under the entry's key as Name, so it raises tap and touch events, and
            // wrapped in a ToolbarItem in Items.
            foreach (var item in ToolbarIconsItems)
            {
                if (this.pdfViewer != null)
                {
                    Microsoft.Maui.Controls.View toolbarImage;

                    // The separator entry becomes a grid 5 units high with the menu background and
                    // a centered SeparatorView in the viewer's separator color, instead of a
                    // button icon.
                    if (item.Value.Equals("Separator"))
                    {
                        Grid separatorGrid = new Grid();
                        separatorGrid.HeightRequest = 5;
                        separatorGrid.Background = pdfViewer.StampContextMenuBackgroundColor;
                        SeparatorView seperatorView = new SeparatorView(false) { Color = pdfViewer.StampContextMenuSeparatorColor, VerticalOptions = LayoutOptions.Center };
                        separatorGrid.Children.Add(seperatorView);
                        toolbarImage = separatorGrid;
                    }
                    else
                    {
                        // In right-to-left flow the right-arrow glyph is swapped for the
                        // left-arrow glyph; any other glyph, such as the plus, is kept as it is.
                        var isRTLFlow = this.pdfViewer.FlowDirection == FlowDirection.RightToLeft;

                        string text = item.Value;
                        if (isRTLFlow)
                        {
                            text = item.Value.Equals(ToolbarMaterialFontName.RightArrow) ? ToolbarMaterialFontName.LeftArrow : item.Value;
                        }

                        toolbarImage = new ToolbarButtonIcon(text, item.Key, isRTLFlow);

                        // The custom stamps entry is stored in CustomStampIcon and starts
                        // disabled; StampList_Touch checks IsEnabled, so this entry gets no
                        // pressed or hovered color.
                        if (item.Key.Equals(customStampText))
                        {
                            CustomStampIcon = toolbarImage;
                            toolbarImage.IsEnabled = false;
                        }
                    }

                    this.ScrollableToolbar?.LeadingItems?.Add(new Core.Internals.SfToolbarItem() { View = toolbarImage, Name = item.Key });
                    ToolbarItem toolbarItem = new ToolbarItem(toolbarImage, item.Key);
                    Items?.AddExistingItem(toolbarItem);
                }
            }

            // Handlers are attached once, after all items are added; each further AddItems call
            // adds another subscription, so every event would then reach the handler once per
            // call.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Tapped += this.Toolbar_Tapped;
                this.ScrollableToolbar.Touch += this.StampList_Touch;
            }
        }

        /// <summary>
        /// Method invoked when the item is tapped in the stamp context menu.
        /// </summary>
        /// <param name="sender">Sender view.</param>
        /// <param name="e">ToolbarAction TappedEvent.</param>
        private void Toolbar_Tapped(object sender, ToolbarTappedEventArgs e)
        {
            // Name is the dictionary key given in AddItems; a null name or the separator's key
            // matches no case, so the tap is ignored.
            var item = e.NewToolbarItem?.Name;

            switch (item)
            {
                case var _ when item == standardStampText:
                    if (pdfViewer?.StandardStampListView != null)
                    {
                        // The list is placed to the right of the desktop more-option layout, with
                        // left margin equal to that layout's left margin plus its width (e.g. 10 +
                        // 200 = 210) and top margin ListViewToolbarTopMargin + 5; the custom list
                        // uses + 47, 42 units lower.
                        if (pdfViewer.StampMoreOptionLayoutViewDesktop != null)
                            pdfViewer.StandardStampListView.Margin = new Thickness(pdfViewer.StampMoreOptionLayoutViewDesktop.Margin.Left + pdfViewer.StampMoreOptionLayoutViewDesktop.Width, ToolbarConstants.ListViewToolbarTopMargin + 5, 0, 0);

                        // The first tap adds the list to the viewer's children and shows it, and
                        // IsAddedInView stops it from being added again; later taps hide the
                        // custom list and toggle this one, which requires the custom list to
                        // exist.
                        if (!pdfViewer.StandardStampListView.IsAddedInView)
                        {
                            pdfViewer.StandardStampListView.VerticalOptions = LayoutOptions.Start;
                            pdfViewer.StandardStampListView.HorizontalOptions = LayoutOptions.Start;

                            pdfViewer.StandardStampListView.IsAddedInView = true;

                            pdfViewer.Children.Add(pdfViewer.StandardStampListView);
                            pdfViewer.StandardStampListView.IsVisible = true;
                        }
                        else if (pdfViewer.CustomStampListView != null && pdfViewer.StandardStampListView != null)
                        {
                            pdfViewer.CustomStampListView.IsVisible = false;
                            pdfViewer.StandardStampListView.IsVisible = !pdfViewer.StandardStampListView.IsVisible;
                        }
                    }

                    break;
                case var _ when item == customStampText:
                    if (pdfViewer?.CustomStampListView != null)
                    {
                        if (pdfViewer.StampMoreOptionLayoutViewDesktop != null)
                            pdfViewer.CustomStampListView.Margin = new Thickness(pdfViewer.StampMoreOptionLayoutViewDesktop.Margin.Left + pdfViewer.StampMoreOptionLayoutViewDesktop.Width, ToolbarConstants.ListViewToolbarTopMargin + 47, 0, 0);

                        // Mirrors the standard stamps case: add once and show, then on later taps
                        // hide the standard list and toggle this one.
                        if (!pdfViewer.CustomStampListView.IsAddedInView)
                        {
                            pdfViewer.CustomStampListView.VerticalOptions = LayoutOptions.Start;
                            pdfViewer.CustomStampListView.HorizontalOptions = LayoutOptions.Start;

                            pdfViewer.CustomStampListView.IsAddedInView = true;

                            pdfViewer.Children.Add(pdfViewer.CustomStampListView);
                            pdfViewer.CustomStampListView.IsVisible = true;
                        }
                        else if (pdfViewer.CustomStampListView != null && pdfViewer.StandardStampListView != null)
                        {
                            pdfViewer.StandardStampListView.IsVisible = false;
                            pdfViewer.CustomStampListView.IsVisible = !pdfViewer.CustomStampListView.IsVisible;
                        }
                    }

                    break;
                case var _ when item == createStampsText:
                    if (pdfViewer?.CustomStampViewDialog != null)
                    {
                        // The appearing event is raised before the dialog is shown so a handler
                        // can set Cancel; the dialog is marked as added only when it is added, so
                        // a tap after a cancelled one still adds it.
                        AnnotationModalViewAppearingEventArgs args = new AnnotationModalViewAppearingEventArgs(null);
                        pdfViewer.OnCustomStampModalViewAppearing(args);
                        if (!pdfViewer.CustomStampViewDialog.IsAddedInView)
                        {
                            if (!args.Cancel)
                            {
                                pdfViewer.CustomStampViewDialog.IsAddedInView = true;
                                pdfViewer.Children.Add(pdfViewer.CustomStampViewDialog);
                                pdfViewer.CustomStampViewDialog.IsVisible = true;
                            }
                        }
                        else
                        {
                            // An already added dialog is toggled only when no handler cancelled,
                            // so a cancelled tap leaves its visibility as it was.
                            if (!args.Cancel)
                                pdfViewer.CustomStampViewDialog.IsVisible = !pdfViewer.CustomStampViewDialog.IsVisible;
                        }

                        // Both stamp lists are hidden whether or not the dialog was shown or
                        // cancelled.
                        if (pdfViewer.CustomStampListView != null && pdfViewer.StandardStampListView != null)
                        {
                            pdfViewer.CustomStampListView.IsVisible = false;
                            pdfViewer.StandardStampListView.IsVisible = false;
                        }

                        // When a handler cancelled, the viewer's CloseStampDialogs is called after
                        // the lists are hidden.
                        if (args.Cancel)
                            this.pdfViewer.CloseStampDialogs();
                    }

                    break;
            }
        }

        /// <summary>
        /// Each event first resets the tracked view: it gets a faint fixed tint if the event is for
        /// that same enabled view, otherwise transparent. The event's view then becomes the tracked
        /// one and gets the pressed color on Down, the hovered color on Over or Move, or
        /// transparent on Leave; any other action keeps the color from the first step. Disabled
        /// views get only the reset colors.
        /// </summary>
        private void StampList_Touch(object sender, ToolbarTouchEventArgs e)
        {
            if (iconView != null && iconView.Equals(e?.ToolbarItem?.View) && iconView.IsEnabled)
            {
                // With the integer overload each channel runs 0–255, so an alpha of 20 gives
                // roughly 8% opacity.
                iconView.BackgroundColor = Microsoft.Maui.Graphics.Color.FromRgba(73, 69, 79, 20);
            }
            else if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }

            // A touch that carries no view clears the tracking, so the next event has no previous
            // view to reset.
            iconView = (e == null || e.ToolbarItem?.View == null) ? null : e.ToolbarItem?.View;

            if (iconView != null && e != null && e.PointerAction == PointerActions.Down && pdfViewer != null && iconView.IsEnabled)
            {
                iconView.BackgroundColor = pdfViewer.StampContextMenuIsPressedColor;
            }
            else if (iconView != null && (e != null && e.PointerAction == PointerActions.Over || e != null && e.PointerAction == PointerActions.Move) && pdfViewer != null && iconView.IsEnabled)
            {
                iconView.BackgroundColor = pdfViewer.StampContextMenuIsHoveredColor;
            }
            else if (iconView != null && e != null && e.PointerAction == PointerActions.Leave)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }
        }

        /// <summary>
        /// Both overrides have empty bodies, so calls to them through the base Toolbar type do
        /// nothing for this menu; its items come only from AddItems.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
        }

        internal override void ChangeVisibility(bool IsVisible)
        {
        }
    }
}

/*
 * Mobile zoom-mode toolbar that shows Fit To Width and Fit To Page buttons in a horizontal
 * SfToolbar. The constructor builds the icons from localized labels and puts each one into the
 * SfToolbar's leading items and, when Items is set, into Items. It then hooks the tap and touch
 * handlers. A touch tints the pressed icon with the viewer's selection color and clears the icon
 * touched before it. A tap hides the mobile more-options, page-settings and zoom-mode views and
 * the outline, sets the viewer's ZoomMode, and hides the top toolbar's zoom view. AddItemInToolbar
 * maps one flat index across the leading, middle and trailing item lists.
 */
using System.Collections.ObjectModel;
using System.Runtime;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    internal class ZoomToolbar : Toolbar
    {
        #region Fields

        private SfPdfViewer pdfViewer;

        /// <summary>
        /// Last icon given a touch tint; it is reset to transparent on the next touch. It starts at
        /// the Fit To Page icon.
        /// </summary>
        private View? iconView;

        private ToolbarItem? selectedToolbarItem;

        /// <summary>
        /// Holds the item most recently built in AddItems.
        /// </summary>
        private ToolbarItem? pdfViewerToolbarItem;

        #endregion

        #region Constructor

        #region Internal Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoomToolbar"/> class.
        /// </summary>
        /// <param name="pdfviewer">The SfPdfViewer instance.</param>
        internal ZoomToolbar(SfPdfViewer pdfviewer)
        {
            pdfViewer = pdfviewer;
            // The name that ToolbarCollection.GetByName matches against.
            Name = "ZoomToolbars";
            if (ScrollableToolbar != null)
            {
                ScrollableToolbar.Orientation = Syncfusion.Maui.Core.Internals.ToolbarOrientation.Horizontal;
                // A fresh list is needed before AddItems, because AddItems adds through ?. and
                // would otherwise skip the icons without error.
                ScrollableToolbar.LeadingItems = new ObservableCollection<Syncfusion.Maui.Core.Internals.SfToolbarItem>();
            }

            // Maps each key to a pair of icon glyph name and localized label.
            var ToolbarIconsItems = new Dictionary<string, (string, string)>();
            var fitToWidthText = SfPdfViewerResources.GetLocalizedString("FitToWidth");
            var fitToPageText = SfPdfViewerResources.GetLocalizedString("FitToPage");
            // If either localized label is missing, the dictionary stays empty and the toolbar
            // gets no buttons.
            if (fitToWidthText != null && fitToPageText != null)
            {
                ToolbarIconsItems.Add("FitToWidth", (ToolbarMaterialFontName.FitToWidth, fitToWidthText));
                ToolbarIconsItems.Add("FitToPage", (ToolbarMaterialFontName.FitToPage, fitToPageText));
            }
            AddItems(ToolbarIconsItems);


            if (ScrollableToolbar != null)
            {
                ScrollableToolbar.Background = Colors.Transparent;
                ScrollableToolbar.Tapped += ScrollableToolbar_Tapped;
                ScrollableToolbar.Touch += ScrollableToolbar_Touch;
            }
        }

        private void ScrollableToolbar_Touch(object? sender, Syncfusion.Maui.Core.Internals.ToolbarTouchEventArgs? e)
        {

            // The previous icon is cleared first so that at most one icon carries the tint.
            if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }

            iconView = e?.ToolbarItem?.View;

            // Only a Pressed action tints the icon; any other pointer action sets the same icon
            // back to transparent.
            if (iconView != null && e != null && e.PointerAction == Syncfusion.Maui.Core.Internals.PointerActions.Pressed 
                && pdfViewer != null)
            {
                iconView.BackgroundColor = pdfViewer.ZoomModeSelectionColor;
            }
            else if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }
        }
        #endregion
        #endregion

        #region Methods

        #region Internal Method

        /// <summary>
        /// Adds items to the toolbar.
        /// </summary>
        /// <param name="ToolbarIconsItems">Dictionary containing toolbar icon items.</param>
        internal void AddItems(Dictionary<string, (string, string)> ToolbarIconsItems)
        {
            foreach (var icon in ToolbarIconsItems)
            {
                var toolbarIcon = new ToolbarButtonIcon(icon.Value.Item1, icon.Value.Item2, true);

                toolbarIcon.Margin = new Thickness(0);

                ScrollableToolbar?.LeadingItems?.Add(new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarIcon, Name = icon.Key}); 

                pdfViewerToolbarItem = new ToolbarItem(toolbarIcon, icon.Key);
                if (icon.Key == "FitToPage")
                {
                    selectedToolbarItem = pdfViewerToolbarItem;
                    // The as cast yields null when the view is not a Border, which leaves iconView
                    // null.
                    iconView = pdfViewerToolbarItem.View as Border;
             
                }
                // AddExistingItem numbers the item and stores it without calling AddItemInToolbar;
                // the view is already in LeadingItems, and Add would insert it into the SfToolbar
                // a second time.
                Items?.AddExistingItem(pdfViewerToolbarItem);
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Handles the Tapped event of the zoom toolbar.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void ScrollableToolbar_Tapped(object? sender, Syncfusion.Maui.Core.Internals.ToolbarTappedEventArgs? e)
        {
            var itemName = e?.NewToolbarItem?.Name;
            // A tap with no item name, or without a viewer, does nothing.
            if (itemName == null || pdfViewer == null)
                return;

            if (e?.NewToolbarItem?.View != null)
            {
                e?.NewToolbarItem?.View.SetAccessibility(itemName);
            }

            // The two branches differ only in the ZoomMode they set; both close the other mobile
            // panels and the outline first.
            if (itemName.Equals("FitToPage"))
            {
                if(pdfViewer.MoreOptionToolbarLayoutViewMobile!=null)
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                if(pdfViewer.PageSettingsLayoutViewMobile!=null)
                    pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                if(pdfViewer.ZoomModeViewMobile!=null)
                    pdfViewer.ZoomModeViewMobile.IsVisible = false;
                pdfViewer.IsOutlineViewVisible = false;
                pdfViewer.ZoomMode = ZoomMode.FitToPage;
                if (pdfViewer.TopToolbarMobile != null && pdfViewer.TopToolbarMobile.ZoomView?.View != null)
                {
                    pdfViewer.TopToolbarMobile.ZoomView.View.IsVisible = false;
                }
                if (e != null && e.NewToolbarItem != null && e.NewToolbarItem.View != null)
                {
                    e.NewToolbarItem.View.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
                    e.NewToolbarItem.View.BackgroundColor = Colors.Transparent;
                }
            }
            if (itemName.Equals("FitToWidth"))
            {
                if(pdfViewer.MoreOptionToolbarLayoutViewMobile!=null)
                    pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
                if(pdfViewer.PageSettingsLayoutViewMobile!=null)
                    pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
                if(pdfViewer.ZoomModeViewMobile!=null)
                    pdfViewer.ZoomModeViewMobile.IsVisible = false;
                pdfViewer.IsOutlineViewVisible = false;
                pdfViewer.ZoomMode = ZoomMode.FitToWidth;
                if (pdfViewer.TopToolbarMobile != null && pdfViewer.TopToolbarMobile.ZoomView?.View != null)
                {
                    pdfViewer.TopToolbarMobile.ZoomView.View.IsVisible = false;
                }
                if (e != null && e.NewToolbarItem != null && e.NewToolbarItem.View != null)
                {
                    e.NewToolbarItem.View.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
                    e.NewToolbarItem.View.BackgroundColor = Colors.Transparent;
                }
            }
        }

        #endregion
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Does nothing, so setting IsVisible on this toolbar only stores the flag.
        /// </summary>
        internal override void ChangeVisibility(bool isVisible)
        {
        }

        /// <summary>
        /// Worked example with 2 leading, 3 middle and 1 trailing items: i = -1 appends to leading;
        /// i = 1 inserts into leading at 1; i = 2 goes to middle index 0 and i = 4 to middle index
        /// 2; i = 5 goes to trailing index 0. When there are no middle items, i = 2 goes straight
        /// to trailing index 0.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            if (i < 0)
            {
                // Handle when i is less than 0
                ScrollableToolbar?.LeadingItems?.Add(new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
            else if (ScrollableToolbar?.LeadingItems != null && ScrollableToolbar.LeadingItems.Count > i)
            {
                // Handle when i fits within LeadingItems count
                ScrollableToolbar?.LeadingItems?.Insert(i, new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name });
            }
            else if (ScrollableToolbar?.Items!= null && ScrollableToolbar?.LeadingItems  != null && ScrollableToolbar.LeadingItems.Count + ScrollableToolbar.Items.Count > i)
            {
                // Handle when i is greater than LeadingItems count but less than the total count of LeadingItems and Items combined
                ScrollableToolbar?.Items?.Insert(Math.Abs(i-ScrollableToolbar.LeadingItems.Count), new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name});
            }
            else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && ScrollableToolbar?.TrailingItems != null)
            {
                ScrollableToolbar.TrailingItems.Insert(Math.Abs(i-ScrollableToolbar.LeadingItems.Count-ScrollableToolbar.Items.Count), new Syncfusion.Maui.Core.Internals.SfToolbarItem { View = toolbarItem.View , Name = toolbarItem.Name});
            }
        }
        #endregion
    }
}

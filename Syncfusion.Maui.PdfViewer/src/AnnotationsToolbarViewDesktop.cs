/*
 * Builds and runs the desktop annotation toolbar. The constructor turns pairs of localized label
 * and icon glyph into views through AddItems, which places them in the leading, middle or trailing
 * collections, mirrors them into Items and keeps references to the middle buttons. Taps are routed
 * by item name: they switch the viewer's annotation mode, open secondary toolbars, or toggle
 * pop-up lists, palettes and menus that the viewer creates on first use. Icon_PropertyChanged
 * keeps open pop-ups aligned under their buttons, and Touch tints the icon under the pointer.
 * DisposeItem unhooks the events and nulls the shared references, after which the handlers do
 * nothing.
 */
using System.Collections.ObjectModel;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the toolbar view for Desktop device type.
    /// </summary>
    internal class AnnotationsToolbarViewDesktop : Toolbar
    {
        /// <summary>
        /// Represents the pdfviewer instance.
        /// </summary>
        private SfPdfViewer? pdfViewer { get; set; }

        /// <summary>
        /// The view last touched by the pointer. The touch handler resets its background before
        /// replacing it, so only one icon carries a hover or pressed tint at a time. It is null
        /// when the last touch event had no view, and after DisposeItem.
        /// </summary>
        private View? iconView;

        /// <summary>
        /// Assigned by AddItems only when the Text markups entry goes into the middle items. The
        /// tint reset, the pop-up alignment code and DisposeItem read or clear it; it stays null if
        /// that entry was added as a leading or trailing item.
        /// </summary>
        internal View? TextMarkupButton { get; set; }

        /// <summary>
        /// Holds the Shapes group button. When it is hidden, the shape list's alignment falls back
        /// to the first visible specific shape button.
        /// </summary>
        internal View? ShapeButton { get; set; }

        internal View? InkButton { get; set; }

        /// <summary>
        /// Holds the ink eraser button. Tapping it toggles AnnotationMode.InkEraser and opens the
        /// eraser secondary toolbar.
        /// </summary>
        internal View? EraserButton { get; set; }

        internal View? FreeTextButton { get; set; }

        internal View? StickyNoteButton { get; set; }

        /// <summary>
        /// Starts hidden like the other mode-specific buttons. Its tap opens the sticky note icon
        /// list, which is positioned with the toolbar layout's own X offset added.
        /// </summary>
        internal View? StickyNoteIconsButton { get; set; }

        internal View? ColorPickerButton { get; set; }

        internal View? ThicknessButton { get; set; }

        /// <summary>
        /// Its background is driven by StampMoreOptionLayoutViewDesktop_PropertyChanged through
        /// pdfViewer.AnnotationsToolbarViewDesktop, so it is tinted while the stamp menu is
        /// visible.
        /// </summary>
        internal View? StampButton { get; set; }

        /// <summary>
        /// The signature tap handler reads this button's background to decide whether the signature
        /// dialog is open, so code that changes this background also changes what the next tap
        /// does.
        /// </summary>
        internal View? SignatureButton { get; set; }

        /// <summary>
        /// Used as a fallback anchor for the text markup list. It is checked after UnderlineButton,
        /// so when both are visible the list aligns under the underline button.
        /// </summary>
        internal View? HighlightButton { get; set; }

        internal View? UnderlineButton { get; set; }

        internal View? StrikeoutButton { get; set; }

        internal View? SquigglyButton { get; set; }

        /// <summary>
        /// Filled from the Square entry, so the key text and the property name differ. It is the
        /// first fallback anchor for the shape list when the Shapes button is hidden.
        /// </summary>
        internal View? RectangleButton { get; set; }

        internal View? CircleButton { get; set; }

        internal View? LineButton { get; set; }

        internal View? ArrowButton { get; set; }

        internal View? PolylineButton { get; set; }

        internal View? PolygonButton { get; set; }

        internal View? CloudButton { get; set; }

        /// <summary>
        /// Starts hidden. Its tap removes pdfViewer.SelectedAnnotation and does nothing when no
        /// annotation is selected.
        /// </summary>
        internal View? DeleteButton { get; set; }

        /// <summary>
        /// Its WidthRequest is fixed at 88 in AddItems. The view is the zoom-percentage dropdown
        /// type, whose label shows a size such as "12px" instead of a glyph.
        /// </summary>
        internal View? FreeTextFontSizeButton { get; set; }

        /// <summary>
        /// Each label falls back to a fixed English text when the resource lookup returns null. The
        /// resulting string is both the dictionary key passed to AddItems and the SfToolbarItem
        /// name that the tap handler and the alignment code compare against.
        /// </summary>
        private string textMarkupText = SfPdfViewerResources.GetLocalizedString("TextMarkups") ?? "Text markups";

        private string highlightText = SfPdfViewerResources.GetLocalizedString("Highlight") ?? "Highlight";

        private string underlineText = SfPdfViewerResources.GetLocalizedString("Underline") ?? "Underline";


        /// <summary>
        /// Label and item name of the strikeout button; the tap handler treats it as one of the
        /// five names that toggle the text markup list.
        /// </summary>
        private string strikeoutText = SfPdfViewerResources.GetLocalizedString("Strikeout") ?? "Strikeout";

        private string squigglyText = SfPdfViewerResources.GetLocalizedString("Squiggly") ?? "Squiggly";

        private string inkText = SfPdfViewerResources.GetLocalizedString("Ink") ?? "Ink";

        private string inkEraserText = SfPdfViewerResources.GetLocalizedString("InkEraser") ?? "Ink eraser";

        private string freetextText = SfPdfViewerResources.GetLocalizedString("FreeText") ?? "Free text";

        private string shapeText = SfPdfViewerResources.GetLocalizedString("Shapes") ?? "Shapes";

        /// <summary>
        /// The Square label is paired with the Rectangle glyph and stored in RectangleButton.
        /// </summary>
        private string squareText = SfPdfViewerResources.GetLocalizedString("Square") ?? "Square";

        private string circleText = SfPdfViewerResources.GetLocalizedString("Circle") ?? "Circle";

        private string lineText = SfPdfViewerResources.GetLocalizedString("Line") ?? "Line";

        private string arrowText = SfPdfViewerResources.GetLocalizedString("Arrow") ?? "Arrow";

        private string polylineText = SfPdfViewerResources.GetLocalizedString("Polyline") ?? "Polyline";

        private string polygonText = SfPdfViewerResources.GetLocalizedString("Polygon") ?? "Polygon";

        private string cloudText = SfPdfViewerResources.GetLocalizedString("Cloud") ?? "Cloud";

        /// <summary>
        /// The Stamps label is also the name that Icon_PropertyChanged searches for to align the
        /// stamp menu.
        /// </summary>
        private string stampText = SfPdfViewerResources.GetLocalizedString("Stamps") ?? "Stamps";

        private string stickynoteText = SfPdfViewerResources.GetLocalizedString("StickyNote") ?? "Sticky note";

        private string signatureText = SfPdfViewerResources.GetLocalizedString("Signature") ?? "Signature";

        /// <summary>
        /// Internal, unlike most of the other labels, so other code in the assembly can read this
        /// name. The alignment code uses it to find the button that anchors all four color
        /// palettes.
        /// </summary>
        internal string ColorPickerText = SfPdfViewerResources.GetLocalizedString("ColorPicker") ?? "Color picker";

        private string thicknessText = SfPdfViewerResources.GetLocalizedString("Thickness") ?? "Thickness";

        /// <summary>
        /// Internal as well. The tap handler matches this name to delete the selected annotation.
        /// </summary>
        internal string DeleteText = SfPdfViewerResources.GetLocalizedString("Delete") ?? "Delete";

        private string stickyNoteIconsText = SfPdfViewerResources.GetLocalizedString("StickyNoteIcons") ?? "Sticky note icons";

        /// <summary>
        /// Its English fallback is all capitals, unlike the other labels. It names the only entry
        /// that the constructor puts into TrailingItems.
        /// </summary>
        private string closeText = SfPdfViewerResources.GetLocalizedString("Close") ?? "CLOSE";

        /// <summary>
        /// The entry under this label carries the text "12px" as its value, which AddItems passes
        /// to the font size dropdown view instead of a glyph name.
        /// </summary>
        private string fontSizeText = SfPdfViewerResources.GetLocalizedString("FontSize") ?? "Font size";

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationsToolbarViewDesktop"/> class.
        /// </summary>
        /// <param name="pdfviewer">Instance of <see cref="SfPdfViewer"/>.</param>
        internal AnnotationsToolbarViewDesktop(SfPdfViewer pdfviewer)
        {
            // The viewer reference is kept until DisposeItem clears it; every handler below checks
            // it for null because events can still arrive after disposal.
            this.pdfViewer = pdfviewer;
            // The toolbar gets a fixed name; DisposeItem sets it back to null.
            this.Name = "AnnotationsToolbar";
            // The leading and trailing collections are created before AddItems runs. AddItems adds
            // to them with null-conditional access, so without these collections the close button
            // would be dropped silently.
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
                this.ScrollableToolbar.TrailingItems = new ObservableCollection<SfToolbarItem>();
            }
            // Items must exist before AddItems, which mirrors every entry into it with a
            // null-conditional call; DisposeItem later reads Items with a null-forgiving operator.
            this.Items = new ToolbarItemCollection(this);
            // Keys are the localized display texts and double as item names, so the tap handler
            // and AddItems match on these same strings. If two localized texts were equal, the
            // dictionary initializer would throw on the duplicate key.
            Dictionary<string, string> toolbarItems = new Dictionary<string, string>
            {
                { textMarkupText, ToolbarMaterialFontName.TextMarkup },
                { highlightText, ToolbarMaterialFontName.Highlight },
                { underlineText, ToolbarMaterialFontName.Underline },
                { strikeoutText, ToolbarMaterialFontName.StrikeThrough },
                { squigglyText, ToolbarMaterialFontName.Squiggly },
                { freetextText, ToolbarMaterialFontName.FreeText },
                { inkText, ToolbarMaterialFontName.Ink },
                { inkEraserText, ToolbarMaterialFontName.Eraser },
                { shapeText, ToolbarMaterialFontName.Shape },
                { squareText, ToolbarMaterialFontName.Rectangle },
                { circleText, ToolbarMaterialFontName.Circle },
                { lineText, ToolbarMaterialFontName.Line },
                { arrowText, ToolbarMaterialFontName.Arrow },
                { polylineText, ToolbarMaterialFontName.Polyline },
                { polygonText, ToolbarMaterialFontName.Polygon },
                { cloudText, ToolbarMaterialFontName.Cloud },
                { stampText, ToolbarMaterialFontName.Stamp },
                { stickynoteText, ToolbarMaterialFontName.Notes },
                { signatureText, ToolbarMaterialFontName.Signature },
                { "ColorPickerSeparator", "Separator" },
                { ColorPickerText, ToolbarMaterialFontName.ColorPicker },
                { fontSizeText, "12px" },
                { thicknessText, ToolbarMaterialFontName.Thickness },
                { stickyNoteIconsText, ToolbarMaterialFontName.StickyNoteIcons },
                { DeleteText, ToolbarMaterialFontName.Delete },
            };
            // Both flags false places these entries in the middle Items collection, the only
            // branch that stores button references and hooks Icon_PropertyChanged.
            this.AddItems(toolbarItems, false, false);
            // A second dictionary holds only the close entry, so it can be sent to AddItems with
            // the trailing flag set.
            Dictionary<string, string> toolbarItem = new Dictionary<string, string>
            {
                { closeText, ToolbarMaterialFontName.Close },
            };
            // The close button goes into TrailingItems, so it stays apart from the scrolling
            // middle items and is never stored in a button property.
            this.AddItems(toolbarItem, false, true);
            // Events are hooked only after all items are added, so no tap or touch can reach a
            // half-built toolbar.
            if (this.ScrollableToolbar != null)
            {
                // The null-forgiving operator holds because pdfViewer was set from the constructor
                // argument a few lines above.
                this.ScrollableToolbar.Background = this.pdfViewer!.ToolbarDesktopBackgroundColor;
                // Taps on any item, leading, middle or trailing, arrive here and are dispatched by
                // item name.
                this.ScrollableToolbar.Tapped += AnnotationsToolbar_Tapped;
                // Pointer events drive the hover and pressed tint on individual icons.
                this.ScrollableToolbar.Touch += AnnotationsToolbar_Touch;
                // Watching IsVisible on the scrollable toolbar keeps the top toolbar's annotation
                // icon highlight in step with whether the annotation toolbar is shown.
                this.ScrollableToolbar.PropertyChanged += ScrollableToolbar_PropertyChanged;
            }
        }

        /// <summary>
        /// Highlights the annotation icon in the top toolbar while the secondary grid is visible
        /// and clears it otherwise; only IsVisible changes matter here.
        /// </summary>
        private void ScrollableToolbar_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every other property change is ignored, so layout updates on the toolbar cost only
            // this name comparison.
            if (e.PropertyName == "IsVisible")
            {
                // The test reads the visibility of the viewer's secondary toolbar grid, not of
                // this toolbar. The icon follows whether the grid is shown at the moment this
                // toolbar's IsVisible changes.
                if (pdfViewer != null && pdfViewer.SecondaryToolbarGridViewDesktop != null && pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible)
                {
                    if (pdfViewer.TopToolbarDesktop != null && pdfViewer.TopToolbarDesktop.AnnotationIcon != null)
                    {
                        pdfViewer.TopToolbarDesktop.AnnotationIcon.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                }
                else
                {
                    // pdfViewer is checked again here because the else branch is also reached when
                    // pdfViewer is null.
                    if (pdfViewer != null && pdfViewer.TopToolbarDesktop != null && pdfViewer.TopToolbarDesktop.AnnotationIcon != null)
                    {
                        // Transparent is the resting state used by every tint reset in this class.
                        pdfViewer.TopToolbarDesktop.AnnotationIcon.Background = Microsoft.Maui.Graphics.Colors.Transparent;
                    }
                }
            }
        }

        /// <summary>
        /// Tears the toolbar down for reuse or disposal. Event handlers are removed first so that
        /// clearing the collections below cannot raise Tapped, Touch or PropertyChanged into a
        /// half-cleared object.
        /// </summary>
        internal void DisposeItem()
        {
            // Unsubscribing needs the same delegate targets that the constructor used; the null
            // check covers a toolbar that is disposed twice, since ScrollableToolbar is set to
            // null further down.
            if (ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Tapped -= AnnotationsToolbar_Tapped;
                this.ScrollableToolbar.Touch -= AnnotationsToolbar_Touch;
                this.ScrollableToolbar.PropertyChanged -= ScrollableToolbar_PropertyChanged;
            }
            // Each item's View is detached before the collections are cleared, so no SfToolbarItem
            // keeps a reference to a button view.
            if (ScrollableToolbar?.TrailingItems != null && ScrollableToolbar.LeadingItems != null && ScrollableToolbar.Items != null)
            {
                // Views are detached only when all three collections exist; if any of them is
                // null, no item in any of them is detached, though the Clear calls below still
                // run.
                for (int i = 0; i < ScrollableToolbar.TrailingItems.Count; i++)
                {
                    var item = ScrollableToolbar.TrailingItems[i];
                    if (item != null && item.View != null) item.View = null;
                }
                for (int i = 0; i < ScrollableToolbar.LeadingItems.Count; i++)
                {
                    var item = ScrollableToolbar.LeadingItems[i];
                    if (item != null && item.View != null) item.View = null;
                }
                for (int i = 0; i < ScrollableToolbar.Items.Count; i++)
                {
                    var item = ScrollableToolbar.Items[i];
                    if (item != null && item.View != null) item.View = null;
                }
            }
            // The collections are cleared first and then set to null; the null checks in the next
            // blocks guard against a toolbar that never had a given collection.
            ScrollableToolbar?.Items?.Clear();
            // Clearing trailing and leading items after the middle ones has the same result in any
            // order, since the views are already detached.
            ScrollableToolbar?.TrailingItems?.Clear();
            ScrollableToolbar?.LeadingItems?.Clear();
            // Setting the collections to null after clearing them means a later DisposeItem call
            // skips the detach loops, because their guard needs all three collections.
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

            // The handler is disconnected before Dispose so the platform view is released while
            // the control still exists.
            ScrollableToolbar?.Children.Clear();
            // This Clear runs on the toolbar control itself, after its Children collection has
            // been emptied.
            ScrollableToolbar?.Clear();
            // Handler is null-conditional, so a toolbar that was never attached to a platform view
            // skips the disconnect.
            ScrollableToolbar?.Handler?.DisconnectHandler();
            // After Dispose the field is nulled, so every later ScrollableToolbar access in this
            // class takes its null path.
            ScrollableToolbar?.Dispose();
            ScrollableToolbar = null;

            // FixedToolbar and OverlayToolbar get the same detach-then-clear sequence as
            // ScrollableToolbar, but without disconnecting a handler.
            if (FixedToolbar?.TrailingItems != null && FixedToolbar.LeadingItems != null && FixedToolbar.Items != null)
            {
                // FixedToolbar items get the same treatment: a view is detached only when it is
                // not already null.
                for (int i = 0; i < FixedToolbar.TrailingItems.Count; i++)
                {
                    var item = FixedToolbar.TrailingItems[i];
                    if (item != null && item.View != null) item.View = null;
                }
                for (int i = 0; i < FixedToolbar.LeadingItems.Count; i++)
                {
                    var item = FixedToolbar.LeadingItems[i];
                    if (item != null && item.View != null) item.View = null;
                }
                for (int i = 0; i < FixedToolbar.Items.Count; i++)
                {
                    var item = FixedToolbar.Items[i];
                    if (item != null && item.View != null) item.View = null;
                }
            }

            // The Clear calls run even when the detach loops above were skipped because one
            // collection was null.
            FixedToolbar?.Items?.Clear();
            FixedToolbar?.TrailingItems?.Clear();
            FixedToolbar?.LeadingItems?.Clear();
            // FixedToolbar is cleared and dropped but not disposed and has no handler
            // disconnected.
            FixedToolbar?.Clear();
            FixedToolbar = null;

            // The overlay toolbar follows the same detach-then-clear sequence as the fixed
            // toolbar.
            if (OverlayToolbar?.TrailingItems != null && OverlayToolbar.LeadingItems != null && OverlayToolbar.Items != null)
            {
                for (int i = 0; i < OverlayToolbar.TrailingItems.Count; i++)
                {
                    var item = OverlayToolbar.TrailingItems[i];
                    if (item != null && item.View != null) item.View = null;
                }
                for (int i = 0; i < OverlayToolbar.LeadingItems.Count; i++)
                {
                    var item = OverlayToolbar.LeadingItems[i];
                    if (item != null && item.View != null) item.View = null;
                }
                for (int i = 0; i < OverlayToolbar.Items.Count; i++)
                {
                    var item = OverlayToolbar.Items[i];
                    if (item != null && item.View != null) item.View = null;
                }
            }
            // Each collection is cleared with null-conditional calls, so missing collections are
            // skipped without error.
            OverlayToolbar?.Items?.Clear();
            OverlayToolbar?.TrailingItems?.Clear();
            OverlayToolbar?.LeadingItems?.Clear();
            OverlayToolbar?.Clear();
            OverlayToolbar = null;
            // FixedToolbarView is dropped along with the toolbars, with no further teardown of its
            // own.
            FixedToolbarView = null;

            // Dropping the button references lets Icon_PropertyChanged and ClearButtonHighlights
            // see null and do nothing if they run after disposal.
            iconView = null;
            // Every stored button is nulled, including TextMarkupButton on the next line; the
            // views themselves were already detached from their toolbar items above.
            TextMarkupButton = null;
            ShapeButton = null;
            InkButton = null;
            EraserButton = null;
            FreeTextButton = null;
            StickyNoteButton = null;
            StickyNoteIconsButton = null;
            ColorPickerButton = null;
            ThicknessButton = null;
            StampButton = null;
            SignatureButton = null;
            HighlightButton = null;
            UnderlineButton = null;
            StrikeoutButton = null;
            SquigglyButton = null;
            RectangleButton = null;
            CircleButton = null;
            LineButton = null;
            ArrowButton = null;
            PolylineButton = null;
            PolygonButton = null;
            CloudButton = null;
            DeleteButton = null;
            FreeTextFontSizeButton = null;
            // Removing items while the loop index moves forward skips every other item; the Clear
            // call after the loop empties whatever is left. Items must not be null at this point,
            // or the null-forgiving access throws.
            for (int i = 0; i < Items!.toolbarItems.Count; i++)
            {
                // With three items A, B, C, the loop removes A at index 0, then sees C at index 1
                // and removes it, and stops with B left for the Clear below.
                ToolbarItem item = Items!.toolbarItems[i];
                // Removal uses the item reference, not the index, so it removes the first entry
                // equal to that item.
                Items?.toolbarItems.Remove(item);
            }

            // Clear empties whatever the loop skipped; after it, Items is set to null, so a second
            // DisposeItem call would throw at the loop header.
            Items?.toolbarItems.Clear();
            Items = null;
            // Name and pdfViewer are cleared last; once pdfViewer is null, every event handler
            // returns early or skips its work.
            Name = null;
            // After this, the viewer no longer reachable from this object through pdfViewer, and
            // the handlers' null checks take effect.
            pdfViewer = null;
        }

        /// <summary>
        /// Builds one view per entry and puts it into the leading, trailing or middle collection.
        /// For middle items it also stores the named button reference and hooks layout tracking.
        /// Every entry is also mirrored into Items through AddExistingItem.
        /// </summary>
        internal void AddItems(Dictionary<string, string> ToolbarIconsItems, bool isLeadingItems, bool isTrailing)
        {
            // Entries are processed in the dictionary's enumeration order, and each one yields
            // exactly one view, one platform toolbar item and one mirrored ToolbarItem.
            foreach (var entry in ToolbarIconsItems)
            {
                // The variable is assigned in every branch of the chain below, so it is always set
                // before it is used.
                View toolbartem;
                // The separator test comes first because its key is not one of the localized texts
                // and it needs its own view type.
                if (entry.Value.Equals("Separator"))
                {
                    // A vertical separator gets 16 units of margin above and below, so it is
                    // shorter than the 8-unit-margin icons beside it.
                    toolbartem = new SeparatorView(true);
                    // The separator takes the viewer's separator color only when a viewer is
                    // present; otherwise it keeps its own default color.
                    if (toolbartem is SeparatorView separatorView && pdfViewer != null)
                        separatorView.Color = pdfViewer.PrimaryToolbarViewDesktopSeparatorColor;
                    // The 16-unit top and bottom margins make the separator shorter than the
                    // icons, which use 8.
                    toolbartem.Margin = new Thickness(0, 16, 0, 16);
                    // The separator is made visible here, but the hidden-entry check further down
                    // sets the color picker separator back to hidden by its key.
                    toolbartem.IsVisible = true;
                }
                else if (entry.Key.Equals(fontSizeText))
                {
                    // The font size entry reuses the zoom-percentage dropdown view so it can show
                    // text such as "12px" instead of a glyph.
                    toolbartem = new ToolbarIconWithDropdownforZoomPercentage(entry.Value, true);
                }
                else if (entry.Key.Equals(textMarkupText) || entry.Key.Equals(shapeText) || entry.Key.Equals(stampText) || entry.Key.Equals(signatureText) ||
                    entry.Key.Equals(stickyNoteIconsText) || entry.Key.Equals(ColorPickerText) || entry.Key.Equals(thicknessText) || entry.Key.Equals(highlightText) ||
                    entry.Key.Equals(underlineText) || entry.Key.Equals(strikeoutText) || entry.Key.Equals(squigglyText) || entry.Key.Equals(squareText) ||
                    entry.Key.Equals(circleText) || entry.Key.Equals(lineText) || entry.Key.Equals(arrowText) || entry.Key.Equals(polylineText) ||
                    entry.Key.Equals(polygonText) || entry.Key.Equals(cloudText))
                {
                    // These eighteen labels, the group buttons, the pickers and every specific
                    // markup and shape button, get the dropdown icon view; free text, ink, eraser,
                    // sticky note, delete and close get plain button icons.
                    toolbartem = new ToolbarIconWithDropDown(entry.Value);
                    toolbartem.Margin = new Thickness(4, 8, 4, 8);
                }
                else
                {
                    // Plain buttons use the same 4 by 8 margin as dropdown icons, so both kinds
                    // line up in the row.
                    toolbartem = new ToolbarButtonIcon(entry.Value);
                    toolbartem.Margin = new Thickness(4, 8, 4, 8);
                }

                // When a leading or trailing item is added, no button property is assigned and
                // Icon_PropertyChanged is not hooked, so the picker alignment code never sees
                // those items.
                if (isLeadingItems)
                {
                    // Leading items are named by their key, so the tap handler can still route
                    // them by name even though no button property refers to them.
                    this.ScrollableToolbar?.LeadingItems?.Add(new SfToolbarItem()
                    {
                        View = toolbartem,
                        Name = entry.Key,
                    });
                }
                else if (isTrailing)
                {
                    // The close button arrives here from the constructor; it gets a name and a
                    // view but no layout tracking.
                    this.ScrollableToolbar?.TrailingItems?.Add(new SfToolbarItem()
                    {
                        View = toolbartem,
                        Name = entry.Key
                    });
                }
                else
                {
                    // A key that matches none of these checks (the separator) is still added to
                    // Items, just without a stored reference.
                    if (entry.Key.Equals(textMarkupText))
                    {
                        // The key checks below are separate if statements rather than an else-if
                        // chain, so each entry is compared with every label; since dictionary keys
                        // are distinct, at most one of them matches.
                        TextMarkupButton = toolbartem;
                    }

                    if (entry.Key.Equals(freetextText))
                    {
                        // Free text, ink and eraser buttons are stored so the tint reset can clear
                        // them after a mode change.
                        FreeTextButton = toolbartem;
                    }

                    if (entry.Key.Equals(inkText))
                    {
                        InkButton = toolbartem;
                    }

                    if (entry.Key.Equals(inkEraserText))
                    {
                        EraserButton = toolbartem;
                    }

                    if (entry.Key.Equals(shapeText))
                    {
                        ShapeButton = toolbartem;
                    }

                    if (entry.Key.Equals(stampText))
                    {
                        // StampButton also receives the tint from the stamp menu's property
                        // handler.
                        StampButton = toolbartem;
                    }

                    if (entry.Key.Equals(stickynoteText))
                    {
                        // The sticky note button is the one whose tap toggles
                        // AnnotationMode.StickyNote.
                        StickyNoteButton = toolbartem;
                    }

                    if (entry.Key.Equals(signatureText))
                    {
                        // The stored signature button is read back in the tap handler through
                        // pdfViewer.AnnotationsToolbarViewDesktop.
                        SignatureButton = toolbartem;
                    }

                    if (entry.Key.Equals(ColorPickerText))
                    {
                        // The color picker, thickness and sticky note icon buttons are stored but
                        // start hidden through the check further down.
                        ColorPickerButton = toolbartem;
                    }

                    if (entry.Key.Equals(thicknessText))
                    {
                        ThicknessButton = toolbartem;
                    }

                    if (entry.Key.Equals(stickyNoteIconsText))
                    {
                        StickyNoteIconsButton = toolbartem;
                    }

                    if (entry.Key.Equals(highlightText))
                    {
                        // The four text markup buttons serve as fallback anchors for the text
                        // markup list when the group button is hidden.
                        HighlightButton = toolbartem;
                    }

                    if (entry.Key.Equals(underlineText))
                    {
                        UnderlineButton = toolbartem;
                    }

                    if (entry.Key.Equals(strikeoutText))
                    {
                        StrikeoutButton = toolbartem;
                    }

                    if (entry.Key.Equals(squigglyText))
                    {
                        SquigglyButton = toolbartem;
                    }

                    if (entry.Key.Equals(squareText))
                    {
                        // The seven shape buttons from Square to Cloud are fallback anchors for
                        // the shape list, checked in the order the alignment code lists them.
                        RectangleButton = toolbartem;
                    }

                    if (entry.Key.Equals(circleText))
                    {
                        CircleButton = toolbartem;
                    }

                    if (entry.Key.Equals(lineText))
                    {
                        LineButton = toolbartem;
                    }

                    if (entry.Key.Equals(arrowText))
                    {
                        ArrowButton = toolbartem;
                    }

                    if (entry.Key.Equals(polylineText))
                    {
                        PolylineButton = toolbartem;
                    }

                    if (entry.Key.Equals(polygonText))
                    {
                        PolygonButton = toolbartem;
                    }

                    if (entry.Key.Equals(cloudText))
                    {
                        CloudButton = toolbartem;
                    }
                    if (entry.Key.Equals(DeleteText))
                    {
                        // The delete button is stored so other code can show it; it starts hidden
                        // like the pickers.
                        DeleteButton = toolbartem;
                    }

                    if (entry.Key.Equals(fontSizeText))
                    {
                        // Only this button gets a fixed width; the others size themselves from
                        // their icon and margin.
                        FreeTextFontSizeButton = toolbartem;
                        // The width of 88 matches the 88 subtracted when the font size list is
                        // positioned in the tap handler, so the list's right edge lines up with
                        // this button.
                        FreeTextFontSizeButton.WidthRequest = 88;
                    }
                    // Any property change on a middle button, including X and Width after layout,
                    // realigns every open pop-up under its button.
                    toolbartem.PropertyChanged += Icon_PropertyChanged;
                    // The middle item's name is its key, which is what FirstOrDefault in
                    // Icon_PropertyChanged matches.
                    this.ScrollableToolbar?.Items?.Add(new SfToolbarItem()
                    {
                        View = toolbartem,
                        Name = entry.Key
                    });
                }

                // These buttons start hidden. They apply only to particular annotation modes, so
                // code outside this class shows them when a matching mode or selection is active.
                if (entry.Key.Equals(DeleteText) || entry.Key.Equals(stickyNoteIconsText) ||
                    entry.Key.Equals("ColorPickerSeparator") ||
                    entry.Key.Equals(ColorPickerText) || entry.Key.Equals(thicknessText) || entry.Key.Equals(highlightText) ||
                    entry.Key.Equals(underlineText) || entry.Key.Equals(strikeoutText) || entry.Key.Equals(squigglyText) || entry.Key.Equals(squareText) ||
                    entry.Key.Equals(circleText) || entry.Key.Equals(lineText) || entry.Key.Equals(arrowText) || entry.Key.Equals(polylineText) ||
                    entry.Key.Equals(polygonText) || entry.Key.Equals(cloudText) || entry.Key.Equals(fontSizeText))
                {
                    // Visibility is applied after the view is added to its collection, and applies
                    // whichever collection the entry went into.
                    toolbartem.IsVisible = false;
                }

                // Items is a second list beside the platform toolbar collections; both must get
                // every entry to stay in step.
                ToolbarItem item = new ToolbarItem(toolbartem!, entry.Key);
                // The null-forgiving operator on the view holds because every branch above assigns
                // it.
                Items?.AddExistingItem(item);
            }
        }

        /// <summary>
        /// Keeps each open pop-up aligned under its button. The left margin is the button's right
        /// edge minus the pop-up width, so both right edges line up. For example, a button at X=300
        /// with Width=40 and a 200-wide list gives a left margin of 140.
        /// </summary>
        private void Icon_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The stamp menu is realigned only while it is visible, unlike the signature and
            // picker anchors further down, which are updated on every call.
            if (pdfViewer != null && pdfViewer.StampMoreOptionLayoutViewDesktop != null && pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible)
            {
                // The stamp button is found by name in the middle items; if the stamps entry was
                // added elsewhere, the lookup returns null and nothing moves.
                var item = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == stampText)?.View;
                if (item != null)
                {
                    // X or Width of 0 means the button has not been laid out yet; moving the
                    // pop-up then would place it at the far left, so the update is skipped.
                    if (item.X > 0 && item.Width > 0)
                    {
                        // With the stamp button at X=600 and Width=40, the left margin is 640
                        // minus the stamp list width, so the menu's right edge meets the button's
                        // right edge.
                        pdfViewer.StampMoreOptionLayoutViewDesktop.Margin = new Thickness(item.X + item.Width - ToolbarConstants.StampListViewToolbarWidth, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }
            // Only one anchor is used per call; the first visible button in the chain below wins.
            if (pdfViewer != null && pdfViewer.ShapeAnnotationListView != null && pdfViewer.ShapeAnnotationListView.IsVisible)
            {
                // The lookup runs on every property change of any middle button, scanning the
                // middle items by name each time.
                var item = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == shapeText)?.View;
                // When the Shapes button is hidden, its place is taken by whichever specific shape
                // button is visible. The chain checks them in a fixed order and uses the first
                // visible one.
                if (item != null && item.IsVisible)
                {
                    // The Shapes button is used only when it is visible; if it is hidden, control
                    // moves to the rectangle button and then down the chain.
                    if (item.X > 0 && item.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(item.X + item.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (RectangleButton != null && RectangleButton.IsVisible)
                {
                    // Each fallback repeats the layout check, so a visible but not yet laid out
                    // button leaves the list where it was instead of trying the next button.
                    if (RectangleButton.X > 0 && RectangleButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(RectangleButton.X + RectangleButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (CircleButton != null && CircleButton.IsVisible)
                {
                    if (CircleButton.X > 0 && CircleButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(CircleButton.X + CircleButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (LineButton != null && LineButton.IsVisible)
                {
                    if (LineButton.X > 0 && LineButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(LineButton.X + LineButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (ArrowButton != null && ArrowButton.IsVisible)
                {
                    if (ArrowButton.X > 0 && ArrowButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(ArrowButton.X + ArrowButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (PolylineButton != null && PolylineButton.IsVisible)
                {
                    if (PolylineButton.X > 0 && PolylineButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(PolylineButton.X + PolylineButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (PolygonButton != null && PolygonButton.IsVisible)
                {
                    if (PolygonButton.X > 0 && PolygonButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(PolygonButton.X + PolygonButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (CloudButton != null && CloudButton.IsVisible)
                {
                    if (CloudButton.X > 0 && CloudButton.Width > 0)
                    {
                        pdfViewer.ShapeAnnotationListView.Margin = new Thickness(CloudButton.X + CloudButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }

            // The text markup list follows the same rule as the shape list: realigned only while
            // visible, under the first visible anchor.
            if (pdfViewer != null && pdfViewer.TextMarkupAnnotationListView != null && pdfViewer.TextMarkupAnnotationListView.IsVisible)
            {
                // The group button is found by name; the specific markup buttons below are read
                // from their stored properties.
                var item = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == textMarkupText)?.View;
                // The same fallback applies to text markup. Underline is checked before highlight
                // here, the reverse of the constructor order.
                if (item != null && item.IsVisible)
                {
                    if (item.X > 0 && item.Width > 0)
                    {
                        pdfViewer.TextMarkupAnnotationListView.Margin = new Thickness(item.X + item.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (UnderlineButton != null && UnderlineButton.IsVisible)
                {
                    // A visible underline button is preferred over a visible highlight button, so
                    // when both show the list follows the underline button.
                    if (UnderlineButton.X > 0 && UnderlineButton.Width > 0)
                    {
                        pdfViewer.TextMarkupAnnotationListView.Margin = new Thickness(UnderlineButton.X + UnderlineButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (HighlightButton != null && HighlightButton.IsVisible)
                {
                    if (HighlightButton.X > 0 && HighlightButton.Width > 0)
                    {
                        pdfViewer.TextMarkupAnnotationListView.Margin = new Thickness(HighlightButton.X + HighlightButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (StrikeoutButton != null && StrikeoutButton.IsVisible)
                {
                    if (StrikeoutButton.X > 0 && StrikeoutButton.Width > 0)
                    {
                        pdfViewer.TextMarkupAnnotationListView.Margin = new Thickness(StrikeoutButton.X + StrikeoutButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
                else if (SquigglyButton != null && SquigglyButton.IsVisible)
                {
                    if (SquigglyButton.X > 0 && SquigglyButton.Width > 0)
                    {
                        pdfViewer.TextMarkupAnnotationListView.Margin = new Thickness(SquigglyButton.X + SquigglyButton.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }

            // The stamp sub-lists open to the right of the stamp menu: their left margin is the
            // menu's left margin plus its width.
            if (pdfViewer != null && pdfViewer.CustomStampListView != null && pdfViewer.StampMoreOptionLayoutViewDesktop != null && pdfViewer.CustomStampListView.IsVisible)
            {
                // With the stamp menu at a left margin of 140 and a width of 200, the custom list
                // starts at 340, just to the right of the menu.
                pdfViewer.CustomStampListView.Margin = new Thickness(pdfViewer.StampMoreOptionLayoutViewDesktop.Margin.Left + pdfViewer.StampMoreOptionLayoutViewDesktop!.Width, ToolbarConstants.ListViewToolbarTopMargin + ToolbarConstants.TopMarginOffset, 0, 0);
            }
            // Both stamp sub-lists depend on the stamp menu's current Margin.Left, so the menu
            // must be realigned first; the blocks above run before these for that reason.
            if (pdfViewer != null && pdfViewer.StandardStampListView != null && pdfViewer.StampMoreOptionLayoutViewDesktop != null && pdfViewer.StandardStampListView.IsVisible)
            {
                // The standard stamp list sits 42 units higher than the custom one.
                pdfViewer.StandardStampListView.Margin = new Thickness(pdfViewer.StampMoreOptionLayoutViewDesktop.Margin.Left + pdfViewer.StampMoreOptionLayoutViewDesktop!.Width, ToolbarConstants.ListViewToolbarTopMargin + ToolbarConstants.TopMarginOffset - 42, 0, 0);
            }
            // The signature dialog and the pickers below are realigned even when they are hidden,
            // so they already sit in place when they open.
            var item1 = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == signatureText)?.View;
            // The signature dialog is repositioned whether or not it is showing, through a viewer
            // method rather than a direct margin.
            if (item1 != null)
            {
                if (item1.X > 0 && item1.Width > 0)
                {
                    // pdfViewer is null-conditional here because this block, unlike the ones
                    // above, does not check it first.
                    pdfViewer?.SetSignatureListDialogMargin(item1.X + item1.Width - ToolbarConstants.SignatureViewWidthDesktop);
                }
            }
            // The four palettes below share the color picker button as their anchor.
            var item2 = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == ColorPickerText)?.View;
            if (item2 != null)
            {
                if (item2.X > 0 && item2.Width > 0)
                {
                    // All four color pickers share the color picker button and the same width
                    // constant, so they are placed at the same spot whichever one is open.
                    if (pdfViewer != null && pdfViewer.ColorPalette != null)
                    {
                        // With the picker at X=400 and Width=40, each palette's left margin is 440
                        // minus ToolbarConstants.ColorPickerDesktop.
                        pdfViewer.ColorPalette.Margin = new Thickness(item2.X + item2.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                    if (pdfViewer != null && pdfViewer.FreeTextColorPalette != null)
                    {
                        pdfViewer.FreeTextColorPalette.Margin = new Thickness(item2.X + item2.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                    if (pdfViewer != null && pdfViewer.StrokeAndFillColorPalette != null)
                    {
                        pdfViewer.StrokeAndFillColorPalette.Margin = new Thickness(item2.X + item2.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                    if (pdfViewer != null && pdfViewer.OpacityPalette != null)
                    {
                        pdfViewer.OpacityPalette.Margin = new Thickness(item2.X + item2.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }
            // The thickness palette uses the same width constant as the color palettes but anchors
            // under the thickness button.
            var item3 = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == thicknessText)?.View;
            if (item3 != null)
            {
                if (item3.X > 0 && item3.Width > 0)
                {
                    if (pdfViewer != null && pdfViewer.ThicknessPalette != null)
                    {
                        // A palette that has not been created yet is skipped; it is created on its
                        // first tap.
                        pdfViewer.ThicknessPalette.Margin = new Thickness(item3.X + item3.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }
            // The font size list uses ToolbarConstants.FontSizeListView here, while the tap
            // handler subtracts a literal 88.
            var item4 = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == fontSizeText)?.View;
            if (item4 != null)
            {
                if (item4.X > 0 && item4.Width > 0)
                {
                    if (pdfViewer != null && pdfViewer.FontSizeListView != null)
                    {
                        // The list is moved only after the font size button has a positive X and
                        // width.
                        pdfViewer.FontSizeListView.Margin = new Thickness(item4.X + item4.Width - ToolbarConstants.FontSizeListView, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }
            // The sticky note icon list is aligned here without the toolbar layout's X offset that
            // the tap handler adds.
            var item5 = ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == stickyNoteIconsText)?.View;
            if (item5 != null)
            {
                if (item5.X > 0 && item5.Width > 0)
                {
                    if (pdfViewer != null && pdfViewer.StickyNoteIconListView != null)
                    {
                        // The next tap on the button recomputes this margin with that offset.
                        pdfViewer.StickyNoteIconListView.Margin = new Thickness(item5.X + item5.Width - ToolbarConstants.StickyNoteIconListView, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }
        }

        private void AnnotationsToolbar_LongPressed(object? sender, ToolbarLongPressEventArgs e)
        {
        }

        /// <summary>
        /// Shows hover and press feedback. The previously touched icon is reset first, so only one
        /// icon is ever tinted.
        /// </summary>
        private void AnnotationsToolbar_Touch(object? sender, ToolbarTouchEventArgs e)
        {
            // The earlier icon is reset before anything else, so leaving one icon for another
            // never leaves two tinted.
            if (iconView != null)
            {
                // The reset happens on every pointer event, including ones for the same icon,
                // which is then re-tinted below.
                iconView.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            }

            // A null event or an item without a view clears iconView, so the next event has
            // nothing to reset.
            this.iconView = (e == null || e.ToolbarItem?.View == null) ? null : e.ToolbarItem?.View;
            // Disabled icons get no pressed or hover tint. An Exited pointer clears the tint even
            // on a disabled icon.
            if (this.iconView != null && this.iconView.IsEnabled && e != null && e.PointerAction == PointerActions.Pressed && pdfViewer != null)
            {
                // Pressed is tested before hover, so a press shows the pressed color even when the
                // pointer is also moving.
                this.iconView.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
            }
            else if (this.iconView != null && iconView.IsEnabled && (e != null && e.PointerAction == PointerActions.Hover || e != null && e.PointerAction == PointerActions.Moved) && pdfViewer != null)
            {
                // Hover and Moved both give the hover color; pdfViewer null skips the tint.
                this.iconView.Background = pdfViewer.DesktopToolbarIconIsHoveredColor;
            }
            else if (this.iconView != null && e?.PointerAction == PointerActions.Exited)
            {
                // Any other pointer action, such as a release, leaves the icon without a tint
                // because of the reset at the top.
                this.iconView.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            }
        }

        /// <summary>
        /// Routes a tap by the item name, which is the localized text used as its key. A tap with
        /// no item name, or one that arrives after disposal, does nothing.
        /// </summary>
        private void AnnotationsToolbar_Tapped(object? sender, ToolbarTappedEventArgs e)
        {
            // The name is read before the null check, so a tap on an unnamed item or after
            // disposal returns without touching any state.
            var name = e.NewToolbarItem?.Name;
            if (name == null || pdfViewer == null)
                return;
            // SetAccessibility receives the item name, which is the localized label.
            if (e?.NewToolbarItem?.View != null)
            {
                // The accessible name is set on tap, not when the view is built.
                e.NewToolbarItem.View.SetAccessibility(name);
            }
            // The five markup names share one branch because they all toggle the same list; if the
            // tapped item has no view, no later branch matches these names and the tap does
            // nothing.
            if ((name.Equals(textMarkupText) || name.Equals(highlightText) || name.Equals(underlineText) || name.Equals(strikeoutText) || name.Equals(squigglyText))
                && e?.NewToolbarItem?.View != null)
            {
                // An open edit toolbar for the selected annotation is closed first, so the markup
                // list does not open on top of it.
                if (pdfViewer.SelectedAnnotation != null)
                {
                    // Passing false closes the selected annotation's edit toolbar.
                    pdfViewer.OpenOrCloseAnnotationEditToolbar(pdfViewer.SelectedAnnotation, false);
                }
                // Only the group button resets the mode and highlights; tapping a specific markup
                // button keeps its current mode while toggling the list.
                if (name.Equals(textMarkupText))
                {
                    // Tapping a specific markup button skips this, so its current mode and tint
                    // are kept.
                    ClearButtonHighlights();
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                }
                // The list is created on first use, which is why it is checked for null again
                // right after.
                if (pdfViewer.TextMarkupAnnotationListView == null)
                {
                    // The second null check below handles the case where creation leaves the list
                    // null.
                    pdfViewer.CreateTextMarkupAnnotationDialog();
                }
                // The list toggles: a hidden list opens, and a visible one closes.
                if (pdfViewer.TextMarkupAnnotationListView != null && !pdfViewer.TextMarkupAnnotationListView.IsVisible)
                {
                    // Other overlays close before the list opens, so only one pop-up shows at a
                    // time.
                    pdfViewer.CloseOverlayToolbar(false);
                    pdfViewer.TextMarkupAnnotationListView.IsVisible = true;
                    // The tapped icon is tinted while the list opens; closing the list here does
                    // not reset that tint.
                    if (e?.NewToolbarItem?.View != null)
                        e.NewToolbarItem.View.BackgroundColor = pdfViewer.DesktopToolbarIconIsPressedColor;
                    // DisappearHighlight runs each time the list opens.
                    pdfViewer.TextMarkupAnnotationListView.DisappearHighlight();
                }
                else
                {
                    // Closing only hides the list; the annotation mode and overlays are left as
                    // they are.
                    if (pdfViewer.TextMarkupAnnotationListView != null)
                        pdfViewer.TextMarkupAnnotationListView.IsVisible = false;
                }
                // The margin is recomputed on every tap because the toolbar may have scrolled or
                // resized since the last layout.
                if (pdfViewer.TextMarkupAnnotationListView != null && e?.NewToolbarItem?.View != null)
                    pdfViewer.TextMarkupAnnotationListView.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
            }
            else if (name.Equals(freetextText))
            {
                // The secondary toolbar is created once and registered in Toolbars, so later taps
                // reuse the same instance.
                if (pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop == null)
                {
                    // The secondary toolbar is created on the first tap only.
                    pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop = new FreeTextSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                    // If the viewer's Toolbars collection is null, the toolbar is created but not
                    // registered.
                    pdfViewer.Toolbars?.Add(pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop);
                }
                // All tool tints are cleared before the mode changes, so no other tool button
                // stays highlighted.
                this.ClearButtonHighlights();
                // Tapping the active tool again switches the mode back to None.
                if (pdfViewer.AnnotationMode == AnnotationMode.FreeText)
                {
                    // Turning the mode off does not call RenderToolbarView or show a toast.
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                }
                else
                {
                    pdfViewer.AnnotationMode = AnnotationMode.FreeText;
                    // The secondary toolbar is rendered only when free text mode is entered.
                    pdfViewer.RenderToolbarView(pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop, true);
                    // The toast text falls back to English when the resource lookup returns null.
                    pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddFreeTextToastMessage") ?? "Tap to add a free text", Microsoft.Maui.Controls.LayoutOptions.Center);
                    // The as-cast yields null if the font size button is of another type, and the
                    // label update is then skipped.
                    var item = pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop?.FreeTextFontSizeButton as ToolbarIconWithDropdownforZoomPercentage;
                    // A free text font size of 16 in the settings gives the label "16px".
                    if (item != null)
                    {
                        // The font size label is synced from the settings each time free text mode
                        // is entered.
                        item.TextLabel.Text = pdfViewer.AnnotationSettings.FreeText.FontSize.ToString() + "px";
                    }
                }
            }
            else if (name.Equals(inkText))
            {
                // Ink follows the same pattern as free text: create the secondary toolbar once,
                // clear tints, then toggle the mode.
                if (pdfViewer.InkSecondaryAnnotationToolbarViewDesktop == null)
                {
                    pdfViewer.InkSecondaryAnnotationToolbarViewDesktop = new InkSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.InkSecondaryAnnotationToolbarViewDesktop);
                }
                this.ClearButtonHighlights();
                // Tapping ink while ink mode is active returns to AnnotationMode.None.
                if (pdfViewer.AnnotationMode == AnnotationMode.Ink)
                {
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                }
                else
                {
                    // The mode is set before the toolbar is rendered and the toast is shown.
                    pdfViewer.AnnotationMode = AnnotationMode.Ink;
                    pdfViewer.RenderToolbarView(pdfViewer.InkSecondaryAnnotationToolbarViewDesktop, true);
                    pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawInkToastMessage") ?? "Drag to draw an ink", Microsoft.Maui.Controls.LayoutOptions.Center);
                }
            }
            else if (name.Equals(inkEraserText))
            {
                // The eraser secondary toolbar is created and registered on its first tap, like
                // the ink one.
                if (pdfViewer.EraserSecondaryAnnotationToolbarViewDesktop == null)
                {
                    pdfViewer.EraserSecondaryAnnotationToolbarViewDesktop = new EraserSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.EraserSecondaryAnnotationToolbarViewDesktop);
                }
                this.ClearButtonHighlights();
                // The eraser toggles AnnotationMode.InkEraser the same way.
                if (pdfViewer.AnnotationMode == AnnotationMode.InkEraser)
                {
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                }
                else
                {
                    pdfViewer.AnnotationMode = AnnotationMode.InkEraser;
                    pdfViewer.RenderToolbarView(pdfViewer.EraserSecondaryAnnotationToolbarViewDesktop, true);
                    pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("EraseInkToastMessage") ?? "Drag over an ink to erase it", Microsoft.Maui.Controls.LayoutOptions.Center);
                }
            }
            else if (name.Equals(shapeText) || name.Equals(squareText) || name.Equals(circleText) || name.Equals(lineText) || name.Equals(arrowText) || name.Equals(polylineText) || name.Equals(polygonText) || name.Equals(cloudText))
            {
                // The shape names share one branch because each toggles the same shape list.
                if (pdfViewer.SelectedAnnotation != null)
                {
                    pdfViewer.OpenOrCloseAnnotationEditToolbar(pdfViewer.SelectedAnnotation, false);
                }
                // Only the Shapes group button resets the mode and tints; a specific shape button
                // keeps its mode.
                if (name.Equals(shapeText))
                {
                    ClearButtonHighlights();
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                }
                // The shape list is created on first use and checked for null again below.
                if (pdfViewer.ShapeAnnotationListView == null)
                {
                    pdfViewer.CreateShapeAnnotationDialog();
                }
                // A hidden list opens after other overlays close; a visible list is hidden.
                if (pdfViewer.ShapeAnnotationListView != null && !pdfViewer.ShapeAnnotationListView.IsVisible)
                {
                    pdfViewer.CloseOverlayToolbar(false);
                    pdfViewer.ShapeAnnotationListView.IsVisible = true;
                    // The tapped icon is tinted when the list opens.
                    if (e != null && e.NewToolbarItem != null && e.NewToolbarItem.View != null) e.NewToolbarItem.View.BackgroundColor = pdfViewer.DesktopToolbarIconIsPressedColor;
                    pdfViewer.ShapeAnnotationListView.DisappearHighlight();
                }
                else
                {
                    if (pdfViewer.ShapeAnnotationListView != null)
                    {
                        pdfViewer.ShapeAnnotationListView.IsVisible = false;
                    }
                }
                // The margin is taken from the tapped view, which may be the group button or a
                // specific shape button.
                if (pdfViewer.ShapeAnnotationListView != null && e?.NewToolbarItem?.View != null)
                    pdfViewer.ShapeAnnotationListView.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ListViewWidthDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
            }
            else if (pdfViewer != null && name.Equals(stampText))
            {
                // Stamp taps clear all tool tints and set the mode to None below.
                ClearButtonHighlights();
                // Both stamp sub-lists are created on the first stamp tap if missing.
                if (pdfViewer.StandardStampListView == null)
                {
                    pdfViewer.StandardStampListView = new StampListView(pdfViewer);
                }
                if (pdfViewer.CustomStampListView == null)
                {
                    pdfViewer.CustomStampListView = new CustomStampListView(pdfViewer);
                }
                // This runs on every stamp tap; whether it builds the dialog again is not shown
                // here.
                pdfViewer.CreateCustomStampDialog();
                if (pdfViewer.SelectedAnnotation != null)
                {
                    pdfViewer.OpenOrCloseAnnotationEditToolbar(pdfViewer.SelectedAnnotation, false);
                }
                // A stamp tap always leaves any drawing mode.
                pdfViewer.AnnotationMode = AnnotationMode.None;
                // The context menu is created once and supplies the scrollable toolbar that
                // becomes the stamp menu's content.
                if (pdfViewer.StampContextMenu == null)
                {
                    pdfViewer.StampContextMenu = new StampContextMenu(pdfViewer);
                }
                // The stamp menu layout is built only once, and only after the context menu has
                // its leading items ready. Its content is that menu's scrollable toolbar.
                if (pdfViewer.StampMoreOptionLayoutViewDesktop == null && pdfViewer?.StampContextMenu?.ScrollableToolbar?.LeadingItems != null)
                {
                    // Other overlays close before the stamp menu is created and added.
                    pdfViewer.CloseOverlayToolbar(false);
                    // A new view is visible by default, so the first tap shows the menu without
                    // setting IsVisible.
                    pdfViewer.StampMoreOptionLayoutViewDesktop = new MoreOptionToolbarLayout();
                    pdfViewer.StampMoreOptionLayoutViewDesktop.Background = pdfViewer.StampContextMenuBackgroundColor;
                    // With the stamp button at X=600 and Width=40, the menu's left margin is 640
                    // minus its width, placing its right edge at 640.
                    if (e?.NewToolbarItem?.View != null)
                        pdfViewer.StampMoreOptionLayoutViewDesktop.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.StampListViewToolbarWidth, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    // The width request uses the same constant that the margin subtracts, so the
                    // right edges meet.
                    pdfViewer.StampMoreOptionLayoutViewDesktop.WidthRequest = ToolbarConstants.StampListViewToolbarWidth;
                    // The stamp menu has a fixed height of 144 and is pinned to the top left, so
                    // its position is set only by Margin.
                    pdfViewer.StampMoreOptionLayoutViewDesktop.HeightRequest = 144;
                    pdfViewer.StampMoreOptionLayoutViewDesktop.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Start;
                    pdfViewer.StampMoreOptionLayoutViewDesktop.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Start;
                    // The context menu's toolbar is placed inside the new layout.
                    pdfViewer.StampMoreOptionLayoutViewDesktop.Content = pdfViewer.StampContextMenu.ScrollableToolbar;
                    // The menu is added to the viewer's children only on this creation path.
                    pdfViewer.Children.Add(pdfViewer.StampMoreOptionLayoutViewDesktop);
                    // Watching the layout keeps the stamp button tinted exactly while the menu is
                    // visible.
                    pdfViewer.StampMoreOptionLayoutViewDesktop.PropertyChanged += StampMoreOptionLayoutViewDesktop_PropertyChanged;
                }
                else
                {
                    // If the layout is still null here, because the context menu had no leading
                    // items, the tap does nothing more.
                    if (pdfViewer?.StampMoreOptionLayoutViewDesktop != null && e?.NewToolbarItem?.View != null)
                    {
                        // Background and margin are refreshed on every later tap, before the
                        // visibility toggle.
                        pdfViewer.StampMoreOptionLayoutViewDesktop.Background = pdfViewer.StampContextMenuBackgroundColor;
                        pdfViewer.StampMoreOptionLayoutViewDesktop.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.StampListViewToolbarWidth, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                        // The menu toggles: visible hides it, hidden shows it.
                        if (pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible)
                        {
                            // Hiding the stamp menu also hides both stamp sub-lists, so no list
                            // stays open without its menu.
                            pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible = false;
                            // The sub-lists are hidden only when both exist.
                            if (pdfViewer.StandardStampListView != null && pdfViewer.CustomStampListView != null)
                            {
                                pdfViewer.StandardStampListView.IsVisible = false;
                                pdfViewer.CustomStampListView.IsVisible = false;
                            }
                        }
                        else
                        {
                            // Overlays close before the menu is shown again.
                            pdfViewer.CloseOverlayToolbar(false);
                            pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible = true;
                        }
                    }
                }
            }
            else if (pdfViewer != null && name.Equals(stickynoteText))
            {
                // Sticky note follows the create-once, clear-tints, toggle-mode pattern of free
                // text and ink.
                if (pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop == null)
                {
                    pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop = new StickyNoteSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                    pdfViewer.Toolbars?.Add(pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop);
                }
                this.ClearButtonHighlights();
                // A second tap returns the mode to None without a toast.
                if (pdfViewer.AnnotationMode == AnnotationMode.StickyNote)
                {
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                }
                else
                {
                    pdfViewer.AnnotationMode = AnnotationMode.StickyNote;
                    pdfViewer.RenderToolbarView(pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop, true);
                    pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStickyNoteToastMessage") ?? "Tap to add a sticky note", Microsoft.Maui.Controls.LayoutOptions.Center);
                }
            }
            else if (pdfViewer != null && name.Equals(signatureText))
            {
                // The mode is cleared before the dialog is toggled.
                pdfViewer.AnnotationMode = AnnotationMode.None;
                if (pdfViewer.SelectedAnnotation != null)
                {
                    pdfViewer.OpenOrCloseAnnotationEditToolbar(pdfViewer.SelectedAnnotation, false);
                }
                // The signature button state is read from its background: transparent or no color
                // means closed, any other color means open. A background that is not a
                // SolidColorBrush skips the toggle entirely.
                if (pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.SignatureButton != null && pdfViewer.AnnotationsToolbarViewDesktop.SignatureButton.Background is SolidColorBrush brush)
                {
                    // A null color counts as closed, the same as transparent.
                    if (brush.Color == null ||  brush.Color == Microsoft.Maui.Graphics.Colors.Transparent)
                    {
                        // Opening tints the button, closes other overlays, and then shows the
                        // signature dialog.
                        pdfViewer.AnnotationsToolbarViewDesktop.SignatureButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                        pdfViewer.CloseOverlayToolbar(false);
                        // The dialog is shown after the overlays close.
                        pdfViewer.ShowSignatureListDialog();
                    }
                    else
                    {
                        // Closing clears the tint and closes overlays.
                        pdfViewer.AnnotationsToolbarViewDesktop.SignatureButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                }
                // The margin is updated on every tap, whichever way the toggle went.
                if (e?.NewToolbarItem?.View != null)
                {
                    // With the signature button at X=700 and Width=40, the margin passed on is 740
                    // minus ToolbarConstants.SignatureViewWidthDesktop.
                    double alignedPosition = e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.SignatureViewWidthDesktop;
                    pdfViewer.SetSignatureListDialogMargin(alignedPosition);
                }
            }
            else if (name.Equals(ColorPickerText) && pdfViewer != null)
            {
                // All four palettes are created on the first tap, whichever one the current mode
                // needs.
                if (pdfViewer.ColorPalette == null)
                    pdfViewer.CreateColorPalette();
                if (pdfViewer.StrokeAndFillColorPalette == null)
                    pdfViewer.CreateStrokeAndFillColorPalette();
                if (pdfViewer.FreeTextColorPalette == null)
                    pdfViewer.CreateFreeTextColorPalette();
                if (pdfViewer.OpacityPalette == null)
                    pdfViewer.CreateOpacityPalette();
                // Which palette opens depends on the current mode or the selected annotation type.
                // The checks are not exclusive, so a mode and a selection of different kinds could
                // toggle more than one palette.
                if (pdfViewer != null && pdfViewer.ColorPalette != null && (pdfViewer.AnnotationMode == AnnotationMode.Ink || pdfViewer.AnnotationMode == AnnotationMode.Highlight || pdfViewer.AnnotationMode == AnnotationMode.Underline || pdfViewer.AnnotationMode == AnnotationMode.StrikeOut || pdfViewer.AnnotationMode == AnnotationMode.Squiggly || pdfViewer.AnnotationMode == AnnotationMode.StickyNote || 
                    pdfViewer.SelectedAnnotation is StickyNoteAnnotation || pdfViewer.SelectedAnnotation is InkAnnotation || pdfViewer.SelectedAnnotation is HighlightAnnotation || pdfViewer.SelectedAnnotation is UnderlineAnnotation || pdfViewer.SelectedAnnotation is StrikeOutAnnotation || 
                    pdfViewer.SelectedAnnotation is SquigglyAnnotation || pdfViewer.SelectedAnnotation is LineAnnotation || pdfViewer.SelectedAnnotation is PolylineAnnotation || pdfViewer.AnnotationMode == AnnotationMode.Arrow || pdfViewer.AnnotationMode == AnnotationMode.Line || pdfViewer.AnnotationMode == AnnotationMode.Polyline))
                {
                    // Opening closes other overlays first and then shows this palette; closing
                    // hides it first and then closes the rest.
                    if (pdfViewer.ColorPalette.IsVisible)
                    {
                        pdfViewer.ColorPalette.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.ColorPalette.IsVisible = true;
                    }
                    // The palette's margin is updated after the toggle, using the tapped view.
                    if (e?.NewToolbarItem?.View != null )
                        pdfViewer.ColorPalette.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                }
                // The free text palette is toggled for free text mode or a selected free text
                // annotation.
                if (pdfViewer != null && pdfViewer.FreeTextColorPalette != null && (pdfViewer.AnnotationMode == AnnotationMode.FreeText || pdfViewer.SelectedAnnotation is FreeTextAnnotation))
                {
                    if (pdfViewer.FreeTextColorPalette.IsVisible)
                    {
                        pdfViewer.FreeTextColorPalette.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.FreeTextColorPalette.IsVisible = true;
                    }
                    if (e?.NewToolbarItem?.View != null )
                        pdfViewer.FreeTextColorPalette.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                }
                // The stroke-and-fill palette serves circle, square and polygon, by mode or
                // selection.
                if (pdfViewer != null && pdfViewer.StrokeAndFillColorPalette != null && (pdfViewer.AnnotationMode == AnnotationMode.Circle || pdfViewer.AnnotationMode == AnnotationMode.Square || pdfViewer.AnnotationMode == AnnotationMode.Polygon || pdfViewer.SelectedAnnotation is CircleAnnotation || pdfViewer.SelectedAnnotation is SquareAnnotation || pdfViewer.SelectedAnnotation is PolygonAnnotation))
                {
                    if (pdfViewer.StrokeAndFillColorPalette.IsVisible)
                    {
                        pdfViewer.StrokeAndFillColorPalette.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.StrokeAndFillColorPalette.IsVisible = true;
                    }
                    if (e?.NewToolbarItem?.View != null)
                        pdfViewer.StrokeAndFillColorPalette.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                }
                // The opacity palette serves stamp mode or a selected stamp.
                if (pdfViewer != null && pdfViewer.OpacityPalette != null && (pdfViewer.AnnotationMode == AnnotationMode.Stamp || pdfViewer.SelectedAnnotation is StampAnnotation))
                {
                    if (pdfViewer.OpacityPalette.IsVisible)
                    {
                        pdfViewer.OpacityPalette.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.OpacityPalette.IsVisible = true;
                    }
                    if (e != null && e.NewToolbarItem != null && e.NewToolbarItem.View != null )
                        pdfViewer.OpacityPalette.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                }
            }
            else if (name.Equals(DeleteText) && pdfViewer != null && pdfViewer.SelectedAnnotation != null)
            {
                // Overlays close before the annotation is removed.
                pdfViewer.CloseOverlayToolbar(false);
                // The delete branch runs only when an annotation is selected.
                pdfViewer.RemoveAnnotation(pdfViewer.SelectedAnnotation);
                // After removal, the secondary toolbar for the current mode is rendered again, if
                // the mode has one.
                RenderCurrentAnnotationToolbar();
            }
            else if (name.Equals(fontSizeText) && pdfViewer != null)
            {
                // The list is created on the first tap.
                if (pdfViewer.FontSizeListView == null)
                    pdfViewer.CreateFontSizeListView();
                // Outside free text mode and without a selected free text annotation, the tap only
                // creates the list.
                if (pdfViewer.FontSizeListView != null && (pdfViewer.AnnotationMode == AnnotationMode.FreeText || pdfViewer.SelectedAnnotation is FreeTextAnnotation))
                {
                    // The list toggles the same way as the palettes.
                    if (pdfViewer.FontSizeListView.IsVisible)
                    {
                        pdfViewer.FontSizeListView.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.FontSizeListView.IsVisible = true;
                        // With the button at X=500 and its width of 88, the left margin is
                        // 500+88-88=500. Unlike the palettes, the margin is set only when the list
                        // opens.
                        if (e?.NewToolbarItem?.View != null )
                            pdfViewer.FontSizeListView.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - 88, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    }
                }
            }
            else if (name.Equals(thicknessText) && pdfViewer != null)
            {
                // The palette is created on the first tap.
                if (pdfViewer.ThicknessPalette == null)
                    pdfViewer.CreateThicknessPalette();
                // Thickness applies to shape, ink, free text and eraser modes, and to selected
                // shape, ink or free text annotations.
                if (pdfViewer != null && pdfViewer.ThicknessPalette != null && (pdfViewer.AnnotationMode == AnnotationMode.Square || pdfViewer.AnnotationMode == AnnotationMode.Circle || pdfViewer.AnnotationMode == AnnotationMode.Line || 
                    pdfViewer.AnnotationMode == AnnotationMode.Arrow ||  pdfViewer.AnnotationMode == AnnotationMode.Polyline || pdfViewer.AnnotationMode == AnnotationMode.Polygon ||  pdfViewer.AnnotationMode == AnnotationMode.Ink || pdfViewer.AnnotationMode == AnnotationMode.FreeText || pdfViewer.AnnotationMode == AnnotationMode.InkEraser ||
                    pdfViewer.SelectedAnnotation is ShapeAnnotation || pdfViewer.SelectedAnnotation is InkAnnotation || pdfViewer.SelectedAnnotation is FreeTextAnnotation))
                {
                    if (pdfViewer.ThicknessPalette.IsVisible)
                    {
                        pdfViewer.ThicknessPalette.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.ThicknessPalette.IsVisible = true;
                    }
                    if (e?.NewToolbarItem?.View != null )
                        pdfViewer.ThicknessPalette.Margin = new Thickness(e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - ToolbarConstants.ColorPickerDesktop, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                }
            }
            else if (name.Equals(stickyNoteIconsText) && pdfViewer != null)
            {
                // The icon list is created on the first tap if missing.
                if (pdfViewer.StickyNoteIconListView == null)
                    pdfViewer.CreateStickyNoteIconListViewDesktop();
                // The sticky note icon list is added to the viewer's children only once;
                // IsAddedInView stops it being added twice.
                if (pdfViewer.StickyNoteIconListView != null && !pdfViewer.StickyNoteIconListView.IsAddedInView)
                {
                    // The flag is set before the list is added, and the first tap shows the list
                    // without toggling.
                    pdfViewer.StickyNoteIconListView.IsAddedInView = true;
                    pdfViewer.Children.Add(pdfViewer.StickyNoteIconListView);
                    pdfViewer.CloseOverlayToolbar(false);
                    pdfViewer.StickyNoteIconListView.IsVisible = true;
                }
                else if (pdfViewer.StickyNoteIconListView != null)
                {
                    if (pdfViewer.StickyNoteIconListView.IsVisible)
                    {
                        pdfViewer.StickyNoteIconListView.IsVisible = false;
                        pdfViewer.CloseOverlayToolbar(false);
                    }
                    else
                    {
                        pdfViewer.CloseOverlayToolbar(false);
                        pdfViewer.StickyNoteIconListView.IsVisible = true;
                    }
                }
                // With the toolbar layout at X=20 and the button at X=300 with Width=40, the left
                // margin is 20+300+40-177=183.
                if (pdfViewer.StickyNoteIconListView != null && e?.NewToolbarItem?.View != null && this.ScrollableToolbar != null && ScrollableToolbar.ToolbarLayout != null)
                {
                    // Unlike the other pop-ups, this margin also adds the toolbar layout's X
                    // offset; 177 is the list width used to line up the right edges.
                    pdfViewer.StickyNoteIconListView.Margin = new Thickness(ScrollableToolbar.ToolbarLayout.X + e.NewToolbarItem.View.X + e.NewToolbarItem.View.Width - 177, ToolbarConstants.ListViewToolbarTopMargin, 0, 0);
                    // DisappearHighlight runs each time the margin is set.
                    pdfViewer.StickyNoteIconListView.DisappearHighlight();
                }
            }
            else if (pdfViewer != null && name.Equals(closeText))
            {
                // Closing resets the mode, deselects, closes overlays and hides both toolbars,
                // then collapses the grid row that held them to zero height. RowDefinitions must
                // have at least two rows.
                pdfViewer.AnnotationMode = AnnotationMode.None;
                // The selected annotation is deselected before overlays close.
                if (pdfViewer.SelectedAnnotation != null) pdfViewer.DeselectAnnotation(pdfViewer.SelectedAnnotation);
                pdfViewer.CloseOverlayToolbar(false);
                if (pdfViewer.SecondaryToolbarGridViewDesktop != null) pdfViewer.SecondaryToolbarGridViewDesktop.IsVisible = false;
                if (pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar != null) pdfViewer.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible = false;
                // Row 1 of the toolbar grid collapses to zero height.
                if (pdfViewer.ToolbarGridView != null) pdfViewer.ToolbarGridView.RowDefinitions[1].Height = 0;
            }
        }

        /// <summary>
        /// Renders current annotation toolbar based on whichever is active.
        /// </summary>
        private void RenderCurrentAnnotationToolbar()
        {
            // Each check compares the current mode with one value; free text, sticky note, eraser
            // and stamp have no case, so nothing is rendered for them.
            if (pdfViewer != null)
            {
                // The parameter type shows that these per-mode toolbars are instances of this
                // class; each one's own button is passed on.
                if (pdfViewer.AnnotationMode == AnnotationMode.Highlight && pdfViewer.HighlightAnnotationToolbarViewDesktop != null && pdfViewer.HighlightAnnotationToolbarViewDesktop.HighlightButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.HighlightAnnotationToolbarViewDesktop, pdfViewer.HighlightAnnotationToolbarViewDesktop.HighlightButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Underline && pdfViewer.UnderlineAnnotationToolbarViewDesktop != null && pdfViewer.UnderlineAnnotationToolbarViewDesktop.UnderlineButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.UnderlineAnnotationToolbarViewDesktop, pdfViewer.UnderlineAnnotationToolbarViewDesktop.UnderlineButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.StrikeOut && pdfViewer.StrikeOutAnnotationToolbarViewDesktop != null && pdfViewer.StrikeOutAnnotationToolbarViewDesktop.StrikeoutButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.StrikeOutAnnotationToolbarViewDesktop, pdfViewer.StrikeOutAnnotationToolbarViewDesktop.StrikeoutButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Squiggly && pdfViewer.SquigglyAnnotationToolbarViewDesktop != null && pdfViewer.SquigglyAnnotationToolbarViewDesktop.SquigglyButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.SquigglyAnnotationToolbarViewDesktop, pdfViewer.SquigglyAnnotationToolbarViewDesktop.SquigglyButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Square && pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop.RectangleButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop, pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop.RectangleButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Arrow && pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop.ArrowButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop, pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop.ArrowButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Circle && pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop.CircleButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop, pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop.CircleButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Line && pdfViewer.LineSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.LineSecondaryAnnotationToolbarViewDesktop.LineButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.LineSecondaryAnnotationToolbarViewDesktop, pdfViewer.LineSecondaryAnnotationToolbarViewDesktop.LineButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Polygon && pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop.PolygonButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop, pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop.PolygonButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Polyline && pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop.PolylineButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop, pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop.PolylineButton);
                if (pdfViewer.AnnotationMode == AnnotationMode.Ink && pdfViewer.InkSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.InkSecondaryAnnotationToolbarViewDesktop.InkButton != null)
                    RenderTextMarkupAndShapesToolbarView(pdfViewer.InkSecondaryAnnotationToolbarViewDesktop, pdfViewer.InkSecondaryAnnotationToolbarViewDesktop.InkButton);
            }
        }

        /// <summary>
        /// Renders TextMarkup and Shapes toolbar view in SfPdfViewer.
        /// </summary>
        private void RenderTextMarkupAndShapesToolbarView(AnnotationsToolbarViewDesktop annotationsToolbarViewDesktop, View buttonView)
        {
            // The toolbar is rendered first; the tint follows.
            if (pdfViewer != null)
            {
                // The button is tinted only if it is enabled, so a disabled button never looks
                // active.
                pdfViewer.RenderToolbarView(annotationsToolbarViewDesktop, true);
                // Only enabled buttons get the pressed color.
                if (annotationsToolbarViewDesktop != null && buttonView.IsEnabled)
                {
                    buttonView.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                }
            }
        }

        /// <summary>
        /// Runs on every property change of the stamp menu; only its visibility decides the stamp
        /// button's tint.
        /// </summary>
        private void StampMoreOptionLayoutViewDesktop_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A visible menu tints the stamp button.
            if (pdfViewer != null && pdfViewer.StampMoreOptionLayoutViewDesktop != null && pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible)
            {
                if (pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.StampButton != null)
                {
                    pdfViewer.AnnotationsToolbarViewDesktop.StampButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                }
            }
            else
            {
                // A hidden menu, or no menu, clears the tint.
                if (pdfViewer != null && pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.StampButton != null)
                {
                    pdfViewer.AnnotationsToolbarViewDesktop.StampButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
                }
            }
        }

        /// <summary>
        /// Resets the pressed tint on the tool buttons. The picker, thickness, delete and font size
        /// buttons are not part of this reset.
        /// </summary>
        internal void ClearButtonHighlights()
        {
            // The buttons are reset independently, so a null one is skipped without affecting the
            // rest.
            if (TextMarkupButton != null) TextMarkupButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (HighlightButton != null) HighlightButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (UnderlineButton != null) UnderlineButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (StrikeoutButton != null) StrikeoutButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (SquigglyButton != null) SquigglyButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (RectangleButton != null) RectangleButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (CircleButton != null) CircleButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (LineButton != null) LineButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (ArrowButton != null) ArrowButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (PolylineButton != null) PolylineButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (PolygonButton != null) PolygonButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (FreeTextButton != null) FreeTextButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (InkButton != null) InkButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (EraserButton != null) EraserButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (StampButton != null) StampButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (ShapeButton != null) ShapeButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (StickyNoteButton != null) StickyNoteButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (SignatureButton != null) SignatureButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            if (CloudButton != null) CloudButton.Background = Microsoft.Maui.Graphics.Colors.Transparent;
        }

        /// <summary>
        /// Changes the visibility of the Toolbar.
        /// </summary>
        /// <param name="isVisible">Boolean value whether the Toolbar should be visible or hidden.</param>
        internal override void ChangeVisibility(bool isVisible)
        {
            if (pdfViewer != null)
            {
                if (!pdfViewer.ShowToolbars)
                {
                }
            }
        }

        /// <inheritdoc/>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            // A non-negative index counts across leading, then middle, then trailing items. For
            // example, with 2 leading and 5 middle items, i=4 goes to middle index 2 and i=8 to
            // trailing index 1. A negative index appends to the middle items.
            if (i >= 0)
            {
                // An index inside the leading range inserts into the leading items.
                if (this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count > i)
                {
                    this.ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem()
                    {
                        View = toolbarItem.View,
                        Name = toolbarItem.Name
                    });
                }
                else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count + this.ScrollableToolbar.Items.Count > i)
                {
                    // At this point i is not less than the leading count, so the difference is
                    // non-negative and Math.Abs leaves it unchanged.
                    this.ScrollableToolbar?.Items?.Insert(Math.Abs(i - this.ScrollableToolbar.LeadingItems.Count), new SfToolbarItem()
                    {
                        View = toolbarItem.View,
                        Name = toolbarItem.Name
                    });
                }
                else if (this.ScrollableToolbar?.Items != null && this.ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar?.TrailingItems != null)
                {
                    // The index must not exceed the total of all three collections, or Insert
                    // throws ArgumentOutOfRangeException.
                    this.ScrollableToolbar.TrailingItems.Insert(
                        Math.Abs(i - this.ScrollableToolbar.LeadingItems.Count -
                                 this.ScrollableToolbar.Items.Count), new SfToolbarItem()
                                 {
                            View = toolbarItem.View,
                            Name = toolbarItem.Name
                        });
                }
            }
            else
            {
                // Items added here are not mirrored into Items and do not hook
                // Icon_PropertyChanged.
                this.ScrollableToolbar?.Items?.Add(new SfToolbarItem()
                {
                    View = toolbarItem.View,
                    Name = toolbarItem.Name
                });
            }
        }
    }
}

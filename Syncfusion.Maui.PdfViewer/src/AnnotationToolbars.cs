/*
 * Builds the mobile annotation and search toolbars as horizontal strips of icon buttons. The
 * abstract base creates the strip's leading and trailing item collections and hooks the subclass's
 * OnToolbarTapped to the strip's Tapped event. AddItem puts each button into the strip and also
 * wraps the same view in a ToolbarItem added to Items. Subclasses add their buttons in their
 * constructors and handle taps by switching on the tapped item's Name, which must match the name
 * given to AddItem. The handlers act on the shared SfPdfViewer: its selected annotation,
 * annotation mode, annotation settings and its colour and slider panels.
 */
using System.Collections.ObjectModel;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Mobile toolbar base used by the annotation toolbars below: a scrollable strip whose leading and trailing
    /// items are icon buttons; shown in the viewer's bottom toolbar row.
    /// </summary>
    internal abstract class MobileAnnotationToolbar : Toolbar
    {
        /// <summary>
        /// Viewer the tap handlers read and change; assigned once in the constructor.
        /// </summary>
        protected readonly SfPdfViewer pdfViewer;

        protected MobileAnnotationToolbar(SfPdfViewer pdfViewer, string name)
        {
            this.pdfViewer = pdfViewer;
            Name = name;
            // The collections are created here so that AddItem and AddItemInToolbar, which call
            // Add and Insert on them without null checks, work from the subclass constructors.
            ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            ScrollableToolbar.TrailingItems = new ObservableCollection<SfToolbarItem>();
            ScrollableToolbar.Background = pdfViewer.MobileToolbarBackgroundColor;
            ScrollableToolbar.HeightRequest = 64;
            // Hooked once per instance; DisposeItem unhooks it.
            ScrollableToolbar.Tapped += OnToolbarTapped;
            Items = new ToolbarItemCollection(this);
        }

        /// <summary>Gradient hints at the ends showing that the strip scrolls.</summary>
        internal Border ScrollableIndicatorStart { get; } = new Border { WidthRequest = 24, IsVisible = false, HorizontalOptions = LayoutOptions.Start, InputTransparent = true };

        internal Border ScrollableIndicatorEnd { get; } = new Border { WidthRequest = 24, IsVisible = false, HorizontalOptions = LayoutOptions.End, InputTransparent = true };

        /// <summary>
        /// One ToolbarButtonIcon view goes into both the strip (as an SfToolbarItem) and Items (as
        /// a ToolbarItem), so showing or hiding that view affects the single button seen on screen.
        /// Passing visible as false creates the button hidden.
        /// </summary>
        protected void AddItem(string name, string icon, bool leading, bool visible = true)
        {
            // The 12-unit top and bottom margins inside the 64-unit-high strip leave 40 units for
            // the icon.
            var view = new ToolbarButtonIcon(icon) { IsVisible = visible, Margin = new Thickness(4, 12, 4, 12) };
            var item = new SfToolbarItem { Name = name, View = view };
            if (leading)
                ScrollableToolbar.LeadingItems.Add(item);
            else
                ScrollableToolbar.TrailingItems.Add(item);
            Items.AddExistingItem(new ToolbarItem(view, name));
        }

        /// <summary>
        /// Subclasses switch on e.NewToolbarItem?.Name; a tap on an item whose name they do not
        /// handle does nothing.
        /// </summary>
        protected abstract void OnToolbarTapped(object sender, ToolbarTappedEventArgs e);

        /// <summary>
        /// Unhooks the tap handler and empties the three collections of the strip; the
        /// null-conditional clears skip any collection that is null.
        /// </summary>
        internal void DisposeItem()
        {
            ScrollableToolbar.Tapped -= OnToolbarTapped;
            ScrollableToolbar.LeadingItems?.Clear();
            ScrollableToolbar.TrailingItems?.Clear();
            ScrollableToolbar.Items?.Clear();
        }

        /// <summary>
        /// Hides or shows the strip itself and then passes this toolbar and the new state to the
        /// viewer's RenderToolbarView; the call is skipped when pdfViewer is null.
        /// </summary>
        internal override void ChangeVisibility(bool isVisible)
        {
            ScrollableToolbar.IsVisible = isVisible;
            pdfViewer?.RenderToolbarView(this, isVisible);
        }

        /// <summary>
        /// Any index from 0 to LeadingItems.Count - 1 inserts among the leading items; any other
        /// index, including the default -1, appends to the trailing items. Example: with 4 leading
        /// items, index 2 inserts at leading position 2, while index 4 goes to the end of the
        /// trailing items. Unlike AddItem, nothing is added to Items.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int index = -1)
        {
            var item = new SfToolbarItem { View = toolbarItem.View, Name = toolbarItem.Name };
            if (index >= 0 && index < ScrollableToolbar.LeadingItems.Count)
                ScrollableToolbar.LeadingItems.Insert(index, item);
            else
                ScrollableToolbar.TrailingItems.Add(item);
        }
    }

    /// <summary>
    /// Edit toolbar of a selected annotation (or of the annotation mode being drawn): back, the annotation type,
    /// signature and border style on the left; note, stroke and fill colour, thickness, opacity and delete on the
    /// right. Each kind's toolbar shows the items that apply to it.
    /// </summary>
    internal class SecondaryAnnotationToolbarView : MobileAnnotationToolbar
    {
        /// <summary>
        /// Call order sets on-screen order within each side. AnnotationType, Signature,
        /// BorderStyle, Notes and FillColor start hidden; back, stroke colour, thickness, opacity
        /// and delete start visible.
        /// </summary>
        internal SecondaryAnnotationToolbarView(SfPdfViewer pdfViewer) : base(pdfViewer, "SecondaryAnnotationToolbar")
        {
            AddItem("SecondaryAnnotationBackIcon", ToolbarMaterialFontName.BackIcon, true);
            AddItem("AnnotationType", ToolbarMaterialFontName.Annotation, true, false);
            AddItem("Signature", ToolbarMaterialFontName.Signature, true, false);
            AddItem("BorderStyle", ToolbarMaterialFontName.Cloud, true, false);
            AddItem("Notes", ToolbarMaterialFontName.Notes, false, false);
            // "StokeColor" is the name the tap handler matches, so both places must keep the same
            // spelling.
            AddItem("StokeColor", ToolbarMaterialFontName.ColorPicker, false);
            AddItem("FillColor", ToolbarMaterialFontName.ColorPicker, false, false);
            AddItem("Thickness", ToolbarMaterialFontName.Thickness, false);
            AddItem("Opacity", ToolbarMaterialFontName.Opacity, false);
            AddItem("Delete", ToolbarMaterialFontName.Delete, false);
        }

        protected override void OnToolbarTapped(object sender, ToolbarTappedEventArgs e)
        {
            // Read once before the switch. When it is null, Back only resets the mode and Delete
            // does nothing.
            var selected = pdfViewer.SelectedAnnotation;
            switch (e.NewToolbarItem?.Name)
            {
                case "SecondaryAnnotationBackIcon":
                    if (selected != null)
                        pdfViewer.DeselectAnnotation(selected);
                    // The mode is reset even when nothing was selected, so Back also leaves a
                    // drawing mode.
                    pdfViewer.AnnotationMode = AnnotationMode.None;
                    break;
                case "Delete":
                    // Removal needs a selection and CanEdit's approval of it.
                    if (selected != null && pdfViewer.AnnotationSettings.CanEdit(selected))
                        pdfViewer.RemoveAnnotation(selected);
                    break;
                case "StokeColor":
                case "FillColor":
                    // The stroke and fill buttons share one fixed colour panel. A tap on the
                    // button whose role is open closes the panel; a tap on the other button
                    // switches the panel to that role. Example: with stroke open, tapping
                    // FillColor gives show = true, so the fill flag is set, the stroke flag is
                    // cleared and the panel stays visible. Tapping FillColor again gives show =
                    // false, which clears both flags and hides the panel.
                    if (pdfViewer.ColorToolbarViewMobile?.FixedToolbarView != null)
                    {
                        bool fill = e.NewToolbarItem.Name == "FillColor";
                        bool show = fill ? !pdfViewer.ColorToolbarViewMobile.IsFillColorToolbarVisible : !pdfViewer.ColorToolbarViewMobile.IsStrokeColorToolbarVisible;
                        pdfViewer.ColorToolbarViewMobile.IsFillColorToolbarVisible = show && fill;
                        pdfViewer.ColorToolbarViewMobile.IsStrokeColorToolbarVisible = show && !fill;
                        pdfViewer.ColorToolbarViewMobile.FixedToolbarView.IsVisible = show;
                    }
                    break;
                case "Thickness":
                case "Opacity":
                    // Uses the same toggle as the colour panel, with thickness and opacity sharing
                    // one slider panel. SetSliderValues runs after the flags change, so it sees
                    // the role that was just chosen.
                    if (pdfViewer.SliderToolbarViewMobile?.FixedToolbarView != null)
                    {
                        bool thickness = e.NewToolbarItem.Name == "Thickness";
                        bool show = thickness ? !pdfViewer.SliderToolbarViewMobile.IsThicknessToolbarVisible : !pdfViewer.SliderToolbarViewMobile.IsStrokeOpacityToolbarVisible;
                        pdfViewer.SliderToolbarViewMobile.IsThicknessToolbarVisible = show && thickness;
                        pdfViewer.SliderToolbarViewMobile.IsStrokeOpacityToolbarVisible = show && !thickness;
                        pdfViewer.SliderToolbarViewMobile.SetSliderValues();
                        pdfViewer.SliderToolbarViewMobile.FixedToolbarView.IsVisible = show;
                    }
                    break;
                case "BorderStyle":
                    // Toggles between Cloudy and Solid on the selected polygon. When no polygon is
                    // selected, including when another kind of annotation is selected, it toggles
                    // the default used for new polygons.
                    if (selected is PolygonAnnotation polygon)
                        polygon.BorderStyle = polygon.BorderStyle == BorderStyle.Cloudy ? BorderStyle.Solid : BorderStyle.Cloudy;
                    else
                        pdfViewer.AnnotationSettings.Polygon.BorderStyle = pdfViewer.AnnotationSettings.Polygon.BorderStyle == BorderStyle.Cloudy ? BorderStyle.Solid : BorderStyle.Cloudy;
                    break;
            }
        }
    }

    /// <summary>The sticky note icon choices (note, comment, help …); a tap sets the icon for new and selected notes.</summary>
    internal class StickyNoteIconsToolbarView : MobileAnnotationToolbar
    {
        /// <summary>
        /// Adds one button per StickyNoteIcon value, named by the enum name so that Enum.TryParse
        /// in the tap handler maps a tap back to its icon. Each button is given the same
        /// StickyNoteIcons glyph.
        /// </summary>
        internal StickyNoteIconsToolbarView(SfPdfViewer pdfViewer) : base(pdfViewer, "StickyNoteIconsToolbar")
        {
            AddItem("SecondaryAnnotationBackIcon", ToolbarMaterialFontName.BackIcon, true);
            // GetValues yields the values in numeric order, Note (0) through Paragraph (6), so
            // seven buttons follow the back button.
            foreach (StickyNoteIcon icon in Enum.GetValues<StickyNoteIcon>())
                AddItem(icon.ToString(), ToolbarMaterialFontName.StickyNoteIcons, false);
        }

        protected override void OnToolbarTapped(object sender, ToolbarTappedEventArgs e)
        {
            string name = e.NewToolbarItem?.Name;
            if (name == "SecondaryAnnotationBackIcon")
            {
                // Back here only hides this toolbar and leaves the annotation mode as it is.
                ChangeVisibility(false);
                return;
            }
            // Null or unrecognised names fail to parse, so the tap does nothing.
            if (Enum.TryParse(name, out StickyNoteIcon icon))
            {
                // The default for new notes is updated first; a selected sticky note also gets the
                // icon, and other selected kinds are left unchanged.
                pdfViewer.AnnotationSettings.StickyNote.Icon = icon;
                if (pdfViewer.SelectedAnnotation is StickyNoteAnnotation note)
                    note.Icon = icon;
            }
        }
    }

    /// <summary>The shape choices (rectangle, circle, line, arrow, polygon, polyline); a tap starts drawing that shape.</summary>
    internal class ShapeAnnotationsToolbarView : MobileAnnotationToolbar
    {
        /// <summary>
        /// Button names are AnnotationMode member names taken with nameof, so the tap handler can
        /// parse them back into a mode; Square uses the Rectangle glyph.
        /// </summary>
        internal ShapeAnnotationsToolbarView(SfPdfViewer pdfViewer) : base(pdfViewer, "ShapeAnnotationsToolbar")
        {
            OverlayToolbar = new SfOverlayToolbar();
            AddItem("SecondaryAnnotationBackIcon", ToolbarMaterialFontName.BackIcon, true);
            AddItem(nameof(AnnotationMode.Square), ToolbarMaterialFontName.Rectangle, false);
            AddItem(nameof(AnnotationMode.Circle), ToolbarMaterialFontName.Circle, false);
            AddItem(nameof(AnnotationMode.Line), ToolbarMaterialFontName.Line, false);
            AddItem(nameof(AnnotationMode.Arrow), ToolbarMaterialFontName.Arrow, false);
            AddItem(nameof(AnnotationMode.Polygon), ToolbarMaterialFontName.Polygon, false);
            AddItem(nameof(AnnotationMode.Polyline), ToolbarMaterialFontName.Polyline, false);
        }

        protected override void OnToolbarTapped(object sender, ToolbarTappedEventArgs e)
        {
            string name = e.NewToolbarItem?.Name;
            // Back clears the mode. Any name that parses as an AnnotationMode starts drawing in
            // that mode, and anything else is ignored.
            if (name == "SecondaryAnnotationBackIcon")
                pdfViewer.AnnotationMode = AnnotationMode.None;
            else if (Enum.TryParse(name, out AnnotationMode mode))
                pdfViewer.AnnotationMode = mode;
        }
    }

    /// <summary>The mobile search bar: an entry, previous and next match, and close.</summary>
    internal class SearchToolbar : MobileAnnotationToolbar
    {
        /// <summary>
        /// The minimum width of 160 keeps the entry usable when the strip is narrow.
        /// </summary>
        private readonly Entry entry = new Entry { Placeholder = "Search", HorizontalOptions = LayoutOptions.Fill, MinimumWidthRequest = 160 };
        /// <summary>
        /// Result of the last completed search. It is null before the first search and after
        /// HideSearchToolbar, and Previous and Next do nothing while it is null.
        /// </summary>
        private TextSearchResult result;

        internal SearchToolbar(SfPdfViewer pdfViewer) : base(pdfViewer, "SearchToolbar")
        {
            AddItem("Close", ToolbarMaterialFontName.BackIcon, true);
            // The entry is added straight to the strip rather than through AddItem, so it has no
            // ToolbarItem in Items; it follows Close on the leading side.
            var entryItem = new SfToolbarItem { Name = "SearchEntry", View = entry };
            ScrollableToolbar.LeadingItems.Add(entryItem);
            AddItem("Previous", ToolbarMaterialFontName.LeftArrow, false);
            AddItem("Next", ToolbarMaterialFontName.RightArrow, false);
            // A search starts when the entry is completed. The result is stored only when the
            // awaited search finishes, so Previous or Next tapped before then acts on the earlier
            // result, or on none.
            entry.Completed += async (s, e) => result = await this.pdfViewer.SearchTextAsync(entry.Text);
        }

        internal void FocusEntry() => entry.Focus();

        internal void UnfocusEntry() => entry.Unfocus();

        /// <summary>
        /// Clears the text and the stored result before hiding, so a reopened toolbar starts empty
        /// and Previous and Next stay inactive until a new search completes.
        /// </summary>
        internal void HideSearchToolbar()
        {
            entry.Unfocus();
            entry.Text = string.Empty;
            result?.Clear();
            result = null;
            ChangeVisibility(false);
        }

        protected override void OnToolbarTapped(object sender, ToolbarTappedEventArgs e)
        {
            switch (e.NewToolbarItem?.Name)
            {
                case "Close":
                    HideSearchToolbar();
                    break;
                case "Previous":
                    result?.GoToPreviousMatch();
                    break;
                case "Next":
                    result?.GoToNextMatch();
                    break;
            }
        }
    }
}

/*
 * Builds the PDF viewer's side panel, which has two tabs: the document outline shown as an
 * expandable flat list, and user bookmarks with rename and delete through a pop-up menu and a
 * floating add button. The host fills the outline with PopulateInitialBookmarks, then calls
 * AssignCustomBookmarkCollection and PopulateCustomBookmarks with its shared bookmark collection,
 * and feeds page changes to UpdateOutlineViewPageNumber. Expanding an outline row splices its
 * children into currentListElements right after it, and collapsing removes the deeper-indented
 * rows that follow. Bookmark rows are CustomBookmarkBindingContext wrappers, and a
 * CollectionChanged handler on the shared collection keeps them in step. Taps, additions and
 * removals go back to the host as events, and Close detaches the panel from its SfPdfViewer
 * parent.
 */
using PropertyChangingEventArgs = Microsoft.Maui.Controls.PropertyChangingEventArgs;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;
using Syncfusion.Maui.TabView;
using Syncfusion.Maui.Themes;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Side panel view that also implements IThemeElement. Its OnControlThemeChanged links each
    /// bindable property declared below to a theme resource key, and the Create methods and row
    /// templates read those properties when they build controls.
    /// </summary>
    internal class OutlineView : SfView, IThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="OutlineTitleLabelFontSize"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineTitleLabelFontSizeProperty =
            BindableProperty.Create(nameof(OutlineTitleLabelFontSize), typeof(double), typeof(OutlineView), 14.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OutlineTitleLabelTextColor"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineTitleLabelTextColorProperty =
            BindableProperty.Create(nameof(OutlineTitleLabelTextColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OutlineTabViewContainerBackground"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineTabViewContainerBackgroundProperty =
            BindableProperty.Create(nameof(OutlineTabViewContainerBackground), typeof(Color), typeof(OutlineView), Color.FromArgb("#F3EDF7"), BindingMode.TwoWay);

        /// <summary>
        /// The backing store for the <see cref="OutlineNoBookMarkTextColor"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineNoBookMarkTextColorProperty = BindableProperty.Create(
             nameof(OutlineNoBookMarkTextColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OutlineContainerBackgroundColor"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineContainerBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineContainerBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#F3EDF7"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OutlineSeparatorBackgroundColor"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineSeparatorBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineSeparatorBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#CAC4D0"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineTitleFontSize"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineTitleFontSizeProperty =
            BindableProperty.Create(nameof(OutlineTitleFontSize), typeof(double), typeof(OutlineView), 16.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineTitleTextColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineTitleTextColorProperty =
            BindableProperty.Create(nameof(OutlineTitleTextColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderFontSize"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderFontSizeProperty =
            BindableProperty.Create(nameof(OutlineExpanderFontSize), typeof(double), typeof(OutlineView), 18.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderIconForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderIconForegroundColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderIconForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderHoverIconForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderHoverIconForegroundColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderHoverIconForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderPressedIconForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderPressedIconForegroundColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderPressedIconForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderCornerRadius"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderCornerRadiusProperty =
            BindableProperty.Create(nameof(OutlineExpanderCornerRadius), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderBackgroundColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderHoverBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderHoverBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(73, 69, 79, 20), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderPressedBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderPressedBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(73, 69, 79, 31), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderIconBorderColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderIconBorderColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderIconBorderColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderHoverIconBorderColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderHoverIconBorderColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderHoverIconBorderColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderPressedIconBorderColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderPressedIconBorderColorProperty =
            BindableProperty.Create(nameof(OutlineExpanderPressedIconBorderColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);


        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderIconBorderThickness"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderIconBorderThicknessProperty =
            BindableProperty.Create(nameof(OutlineExpanderIconBorderThickness), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderHoverIconBorderThickness"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderHoverIconBorderThicknessProperty =
            BindableProperty.Create(nameof(OutlineExpanderHoverIconBorderThickness), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineExpanderPressedIconBorderThickness"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineExpanderPressedIconBorderThicknessProperty =
            BindableProperty.Create(nameof(OutlineExpanderPressedIconBorderThickness), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonBackgroundColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonHoverBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonHoverBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(73, 69, 79, 20), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonPressedBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonPressedBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(73, 69, 79, 31), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonFontSize"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonFontSizeProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonFontSize), typeof(double), typeof(OutlineView), 24.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonIconBorderColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonIconBorderColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonIconBorderColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonHoverIconBorderColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonHoverIconBorderColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonHoverIconBorderColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonPressedIconBorderColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonPressedIconBorderColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonPressedIconBorderColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonIconBorderThickness"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonIconBorderThicknessProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonIconBorderThickness), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonHoverIconBorderThickness"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonHoverIconBorderThicknessProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonHoverIconBorderThickness), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonPressedIconBorderThickness"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonPressedIconBorderThicknessProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonPressedIconBorderThickness), typeof(double), typeof(OutlineView), 0.0, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonIconForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonIconForegroundColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonIconForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonHoverIconForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonHoverIconForegroundColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonHoverIconForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineCloseButtonPressedIconForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineCloseButtonPressedIconForegroundColorProperty =
            BindableProperty.Create(nameof(OutlineCloseButtonPressedIconForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);


        /// <summary>
        ///  Identifies the <see cref="BookmarkMoreIconNormalForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkMoreIconNormalForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkMoreIconNormalForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkMoreIconHoverForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkMoreIconHoverForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkMoreIconHoverForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkMoreIconPressedForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkMoreIconPressedForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkMoreIconPressedForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkMoreIconNormalBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkMoreIconNormalBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkMoreIconNormalBackgroundColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkMoreIconHoverBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkMoreIconHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkMoreIconHoverBackgroundColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkMoreIconPressedBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkMoreIconPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkMoreIconPressedBackgroundColor), typeof(Color), typeof(OutlineView),
            Color.FromArgb("#1F49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkEditMenuItemBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkEditMenuItemBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkEditMenuItemBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkEditMenuItemIconColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkEditMenuItemIconColorProperty =
            BindableProperty.Create(nameof(BookmarkEditMenuItemIconColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineEditMenuItemHoverBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineEditMenuItemHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(OutlineEditMenuItemHoverBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F14"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkButtonBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkButtonBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkButtonForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkButtonForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkButtonForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#FFFFFF"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkButtonDisableBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkButtonDisableBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkButtonDisableBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(28, 27, 31, 10), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkButtonDisableForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkButtonDisableForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkButtonDisableForegroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(27, 31, 97, 96), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkEditMenuItemTextColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkEditMenuItemTextColorProperty =
            BindableProperty.Create(nameof(BookmarkEditMenuItemTextColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineNoOutlineNormalTextColor"/> property. 
        /// </summary>
        private static readonly BindableProperty OutlineNoOutLineNormalTextColorProperty =
            BindableProperty.Create("OutlineNoOutlineTextColor", typeof(Color), typeof(OutlineView), Color.FromArgb("#611C1B1F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkRenameCloseIconNormalBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkRenameCloseIconNormalBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkRenameCloseIconNormalBackgroundColor), typeof(Color), typeof(OutlineView), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkRenameCloseIconHoverBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkRenameCloseIconHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkRenameCloseIconHoverBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(73, 69, 79, 20), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkRenameCloseIconPressedBackgroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkRenameCloseIconPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(BookmarkRenameCloseIconPressedBackgroundColor), typeof(Color), typeof(OutlineView), Color.FromRgba(73, 69, 79, 31), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkRenameCloseIconNormalForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkRenameCloseIconNormalForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkRenameCloseIconNormalForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkRenameCloseIconHoverForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkRenameCloseIconHoverForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkRenameCloseIconHoverForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkRenameCloseIconPressedForegroundColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkRenameCloseIconPressedForegroundColorProperty =
            BindableProperty.Create(nameof(BookmarkRenameCloseIconPressedForegroundColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="BookmarkTextInputFocusedStrokeColor"/> property. 
        /// </summary>
        private static readonly BindableProperty BookmarkTextInputFocusedStrokeColorProperty =
            BindableProperty.Create(nameof(BookmarkTextInputFocusedStrokeColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        /// <summary>
        ///  Identifies the <see cref="OutlineHoverColor"/> property.
        /// </summary>
        private static readonly BindableProperty OutlineHoverColorProperty =
            BindableProperty.Create(nameof(OutlineHoverColor), typeof(Color), typeof(OutlineView), Color.FromArgb("#141C1B1F"), BindingMode.TwoWay);


        /// <summary>
        ///  Represents the event which is raised on select an item in the custom bookmark list view.
        /// </summary>
        internal event EventHandler<EventArgs>? CustomBookmarkItemTapped;

        /// <summary>
        ///  Represents the event which is raised on select the add custom bookmark button.
        /// </summary>
        internal event EventHandler<EventArgs>? AddCustomBookmarkPressed;


        /// <summary>
        /// Represents the event that is triggered when a custom bookmark is removed from view.
        /// </summary>
        internal event EventHandler<OutlineEventArgs>? CustomBookmarkRemoved;


        #region Private properties

        /// <summary>
        /// Flat list of outline rows in display order, used as the outline list view's ItemsSource.
        /// It holds the top-level entries plus the descendants of every expanded entry, and
        /// LeftMargin gives each row's indent. PopulateInitialBookmarks replaces it, and the expand
        /// and collapse handlers edit it in place.
        /// </summary>
        private ObservableCollection<BookmarkPaneBindingContext>? currentListElements;

        /// <summary>
        /// One wrapper per custom bookmark, built in the order of customBookmarksElements. Each
        /// wrapper carries its own IsAllowEdit flag, which shows or hides that row's rename box.
        /// The list is null until PopulateCustomBookmarks runs, and until then
        /// CheckCustomBookmarkList skips its reconciliation step.
        /// </summary>
        private ObservableCollection<CustomBookmarkBindingContext>? currentCustomBookmarBindingList;

        /// <summary>
        /// The host's bookmark collection, held by reference. Rename and delete write to it
        /// directly. Its CollectionChanged event drives the wrapper list, the empty-state label and
        /// the add button state.
        /// </summary>
        private ObservableCollection<Bookmark>? customBookmarksElements;

        /// <summary>
        /// Built for every device but placed in the tree only on desktop and tablet. Its left
        /// column is a backdrop that closes the panel on tap, and its right column, 350 wide, holds
        /// the panel.
        /// </summary>
        private Grid? overlayContainer;

        /// <summary>
        /// Panel grid with the title bar above the tab view. Its tap recognizer dismisses the edit
        /// menu and commits any pending rename.
        /// </summary>
        private Grid? outlineContainer;

        /// <summary>
        /// Hosts the tab view. Its Y offset is the first term of the edit menu's vertical position.
        /// </summary>
        private Grid? tabViewContainer;

        /// <summary>
        /// Replaces the outline list in tab 0 when the document has no outline. It is created on
        /// first need and reused after that.
        /// </summary>
        private Label? noBookmarksLabel;

        /// <summary>
        /// Replaces the bookmark list in tab 1 whenever the shared collection is empty.
        /// CheckCustomBookmarkList swaps the list back in once bookmarks exist again.
        /// </summary>
        private Label? noCustomBookmarksLabel;

        /// <summary>
        /// Outline list view. Its row template reads the outline style properties each time a row
        /// is created.
        /// </summary>
        private SfListView? listView;

        /// <summary>
        /// Custom bookmark list view. It is tab 1's normal content whenever at least one bookmark
        /// exists.
        /// </summary>
        private SfListView? customBookmarkListView;

        /// <summary>
        /// Tab view with swiping disabled. Index 0 is the outline and index 1 is the custom
        /// bookmarks; code elsewhere selects tab 1 by that index.
        /// </summary>
        private SfTabView? tabView;

        /// <summary>
        /// The two tab items. Their Content switches between a list view and a placeholder label,
        /// so callers compare the current Content before replacing it.
        /// </summary>
        private TabItemCollection? tabItems;

        /// <summary>
        /// Floating add button. It is visible only while the converter's IsEnabled is true.
        /// </summary>
        private Button? addCustomBookmarkButton;

        /// <summary>
        /// Rename and delete pop-up, built once and added to or removed from this view's Children.
        /// A non-null Parent is the test for whether it is showing.
        /// </summary>
        private Border? editMenu;

        /// <summary>
        /// Rotates the expand arrows with FlowDirection. This one instance is shared by every
        /// outline row.
        /// </summary>
        private FlowDirectionToRotationConverter? flowDirectionToRotationConverter;

        /// <summary>
        /// Chooses the expand or collapse glyph from IsExpanded. Its IsRTL flag is set on
        /// FlowDirection change, so every row must use this single instance for the refresh to
        /// reach all of them.
        /// </summary>
        private OutlineElementExpandIconConverter? outlineElementExpandIconConverter;

        /// <summary>
        /// Turns a row's LeftMargin into the grid margin that indents outline rows.
        /// </summary>
        private OutlineElementMarginConverter? outlineElementMarginConverter;

        /// <summary>
        /// Turns HasChildren into row padding. Rows with and without an expand button are padded
        /// differently.
        /// </summary>
        private OutlineElementPaddingConverter? outlineElementPaddingConverter;

        /// <summary>
        /// Used as a binding source rather than a converter. UpdateButtonState sets its IsEnabled
        /// flag, which shows the add button and hides the disabled placeholder, or the reverse.
        /// </summary>
        private OutlineElementCustomBookmarkIconConverter? outlineElementCustomBookmarkIconConverter;

        /// <summary>
        /// Visual container of the bookmark list. Its vertical scroll bar value gives the scroll
        /// offset used to place the edit menu.
        /// </summary>
        private VisualContainer? customBookmarkListViewVisualContainer;

        /// <summary>
        /// Non-interactive copy of the add button drawn in the disabled colors. It shows while the
        /// current page already has a bookmark.
        /// </summary>
        private Border? floatingButtonDisableState;

        /// <summary>
        /// Hover style for outline list items, built only once. Because of that, OutlineHoverColor
        /// is captured at construction time.
        /// </summary>
        private Style? listViewItemStyle;

        /// <summary>
        /// List inside the edit menu holding the Rename and Delete entries. DisposeItem unhooks and
        /// releases it.
        /// </summary>
        private SfListView? editListItem;

        /// <summary>
        /// Last page number passed to UpdateOutlineViewPageNumber, compared with each bookmark's
        /// PageNumber. It is 0 until the first call.
        /// </summary>
        private int currentPageNumber { get; set; }

        /// <summary>
        /// Index into customBookmarksElements, and the matching wrapper, of the row whose more
        /// button was last clicked; -1 means none. Rename, delete and the rename commit act on this
        /// index. It is reset when the row is deleted or the collection empties.
        /// </summary>
        private int selectedCutomBookmarkIndex = -1;

        /// <summary>
        /// More button currently painted with the pressed background because its menu is open.
        /// Clicking that same button again closes the menu and clears this field.
        /// </summary>
        private MaterialIconButton? selectedMoreMenu = null;

        /// <summary>
        /// Tooltip for the add button, taken from the localized resource. It falls back to the
        /// English text when the lookup returns null.
        /// </summary>
        private string customBookmarkText = SfPdfViewerResources.GetLocalizedString("AddBookmark") ?? "Add bookmark";
        #endregion

        #region Internal properties
        /// <summary>
        /// Represents the outline view title label font size
        /// </summary>
        internal double OutlineTitleLabelFontSize
        {
            // Read in GetListViewItemTemplate whenever the outline list creates a row. A new value
            // therefore reaches only rows created after the change.
            get { return (double)GetValue(OutlineTitleLabelFontSizeProperty); }
            set { SetValue(OutlineTitleLabelFontSizeProperty, value); }
        }

        /// <summary>
        /// Represents the outline view title label normal text color
        /// </summary>
        internal Color OutlineTitleLabelTextColor
        {
            // Copied into outline row titles, bookmark row names, the rename entry and its clear
            // button as each row is built. It is assigned, not bound, so rows that already exist
            // keep their old color.
            get { return (Color)GetValue(OutlineTitleLabelTextColorProperty); }
            set { SetValue(OutlineTitleLabelTextColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view tab view container background
        /// </summary>
        internal Color OutlineTabViewContainerBackground
        {
            // Assigned once to the tab container in CreateTabViewContainer during construction.
            // Later values are not pushed to that grid.
            get { return (Color)GetValue(OutlineTabViewContainerBackgroundProperty); }
            set { SetValue(OutlineTabViewContainerBackgroundProperty, value); }
        }

        /// <summary>
        /// Represents the outline view container background color
        /// </summary>
        internal Color OutlineContainerBackgroundColor
        {
            // Used for the panel grid in CreateListViewContainer and for the filled rename input
            // in every bookmark row.
            get { return (Color)GetValue(OutlineContainerBackgroundColorProperty); }
            set { SetValue(OutlineContainerBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view separator background color
        /// </summary>
        internal Color OutlineSeparatorBackgroundColor
        {
            // Background of the one-unit separator line under the title bar, set when the title
            // bar is built.
            get { return (Color)GetValue(OutlineSeparatorBackgroundColorProperty); }
            set { SetValue(OutlineSeparatorBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view title normal font size
        /// </summary>
        internal double OutlineTitleFontSize
        {
            // Font size of the panel title label, copied in CreateTitleLabel.
            get { return (double)GetValue(OutlineTitleFontSizeProperty); }
            set { SetValue(OutlineTitleFontSizeProperty, value); }
        }

        /// <summary>
        /// Represents the outline view title normal text color
        /// </summary>
        internal Color OutlineTitleTextColor
        {
            // Text color of the panel title label, copied in CreateTitleLabel.
            get { return (Color)GetValue(OutlineTitleTextColorProperty); }
            set { SetValue(OutlineTitleTextColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button normal icon size
        /// </summary>
        internal double OutlineExpanderFontSize
        {
            // This and the expander properties after it are copied into each outline row's expand
            // button by GetListViewItemTemplate. Together they give the button separate normal,
            // hover and pressed colors, borders and thicknesses.
            get { return (double)GetValue(OutlineExpanderFontSizeProperty); }
            set { SetValue(OutlineExpanderFontSizeProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button normal icon color
        /// </summary>
        internal Color OutlineExpanderIconForegroundColor
        {
            get { return (Color)GetValue(OutlineExpanderIconForegroundColorProperty); }
            set { SetValue(OutlineExpanderIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button hover icon color
        /// </summary>
        internal Color OutlineExpanderHoverIconForegroundColor
        {
            get { return (Color)GetValue(OutlineExpanderHoverIconForegroundColorProperty); }
            set { SetValue(OutlineExpanderHoverIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button pressed icon color
        /// </summary>
        internal Color OutlineExpanderPressedIconForegroundColor
        {
            get { return (Color)GetValue(OutlineExpanderPressedIconForegroundColorProperty); }
            set { SetValue(OutlineExpanderPressedIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button normal border corner radius
        /// </summary>
        internal double OutlineExpanderCornerRadius
        {
            // Cast to int when it is given to the button's CornerRadius, so a fractional value is
            // cut off. For example, 4.7 becomes 4.
            get { return (double)GetValue(OutlineExpanderCornerRadiusProperty); }
            set { SetValue(OutlineExpanderCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button normal background color
        /// </summary>
        internal Color OutlineExpanderBackgroundColor
        {
            get { return (Color)GetValue(OutlineExpanderBackgroundColorProperty); }
            set { SetValue(OutlineExpanderBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button hover background color
        /// </summary>
        internal Color OutlineExpanderHoverBackgroundColor
        {
            get { return (Color)GetValue(OutlineExpanderHoverBackgroundColorProperty); }
            set { SetValue(OutlineExpanderHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button pressed background color
        /// </summary>
        internal Color OutlineExpanderPressedBackgroundColor
        {
            get { return (Color)GetValue(OutlineExpanderPressedBackgroundColorProperty); }
            set { SetValue(OutlineExpanderPressedBackgroundColorProperty, value); }

        }

        /// <summary>
        /// Represents the outline view expander button normal border color
        /// </summary>
        internal Color OutlineExpanderIconBorderColor
        {
            get { return (Color)GetValue(OutlineExpanderIconBorderColorProperty); }
            set { SetValue(OutlineExpanderIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button hover border color
        /// </summary>
        internal Color OutlineExpanderHoverIconBorderColor
        {
            get { return (Color)GetValue(OutlineExpanderHoverIconBorderColorProperty); }
            set { SetValue(OutlineExpanderHoverIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button pressed border color
        /// </summary>
        internal Color OutlineExpanderPressedIconBorderColor
        {
            get { return (Color)GetValue(OutlineExpanderPressedIconBorderColorProperty); }
            set { SetValue(OutlineExpanderPressedIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button normal border thickness
        /// </summary>
        internal double OutlineExpanderIconBorderThickness
        {
            get { return (double)GetValue(OutlineExpanderIconBorderThicknessProperty); }
            set { SetValue(OutlineExpanderIconBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button hover border thickness
        /// </summary>
        internal double OutlineExpanderHoverIconBorderThickness
        {
            get { return (double)GetValue(OutlineExpanderHoverIconBorderThicknessProperty); }
            set { SetValue(OutlineExpanderHoverIconBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the outline view expander button pressed border thickness
        /// </summary>
        internal double OutlineExpanderPressedIconBorderThickness
        {
            get { return (double)GetValue(OutlineExpanderPressedIconBorderThicknessProperty); }
            set { SetValue(OutlineExpanderPressedIconBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button normal background color
        /// </summary>
        internal Color OutlineCloseButtonBackgroundColor
        {
            // This and the close button values after it style the title bar button that
            // CreateBackButton builds once during construction.
            get { return (Color)GetValue(OutlineCloseButtonBackgroundColorProperty); }
            set { SetValue(OutlineCloseButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button hover background color
        /// </summary>
        internal Color OutlineCloseButtonHoverBackgroundColor
        {
            get { return (Color)GetValue(OutlineCloseButtonHoverBackgroundColorProperty); }
            set { SetValue(OutlineCloseButtonHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button pressed background color
        /// </summary>
        internal Color OutlineCloseButtonPressedBackgroundColor
        {
            get { return (Color)GetValue(OutlineCloseButtonPressedBackgroundColorProperty); }
            set { SetValue(OutlineCloseButtonPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button normal icon size
        /// </summary>
        internal double OutlineCloseButtonFontSize
        {
            get { return (double)GetValue(OutlineCloseButtonFontSizeProperty); }
            set { SetValue(OutlineCloseButtonFontSizeProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button normal border color
        /// </summary>
        internal Color OutlineCloseButtonIconBorderColor
        {
            get { return (Color)GetValue(OutlineCloseButtonIconBorderColorProperty); }
            set { SetValue(OutlineCloseButtonIconBorderColorProperty, value); }
        }
        /// <summary>
        /// Represents the outline view close button hover border color
        /// </summary>
        internal Color OutlineCloseButtonHoverIconBorderColor
        {
            get { return (Color)GetValue(OutlineCloseButtonHoverIconBorderColorProperty); }
            set { SetValue(OutlineCloseButtonHoverIconBorderColorProperty, value); }
        }
        /// <summary>
        /// Represents the outline view close button pressed border color
        /// </summary>
        internal Color OutlineCloseButtonPressedIconBorderColor
        {
            get { return (Color)GetValue(OutlineCloseButtonPressedIconBorderColorProperty); }
            set { SetValue(OutlineCloseButtonPressedIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button normal border thickness
        /// </summary>
        internal double OutlineCloseButtonIconBorderThickness
        {
            get { return (double)GetValue(OutlineCloseButtonIconBorderThicknessProperty); }
            set { SetValue(OutlineCloseButtonIconBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button hover border thickness
        /// </summary>
        internal double OutlineCloseButtonHoverIconBorderThickness
        {
            get { return (double)GetValue(OutlineCloseButtonHoverIconBorderThicknessProperty); }
            set { SetValue(OutlineCloseButtonHoverIconBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button pressed border thickness
        /// </summary>
        internal double OutlineCloseButtonPressedIconBorderThickness
        {
            get { return (double)GetValue(OutlineCloseButtonPressedIconBorderThicknessProperty); }
            set { SetValue(OutlineCloseButtonPressedIconBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button normal icon color
        /// </summary>
        internal Color OutlineCloseButtonIconForegroundColor
        {
            get { return (Color)GetValue(OutlineCloseButtonIconForegroundColorProperty); }
            set { SetValue(OutlineCloseButtonIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view close button hover icon color
        /// </summary>
        internal Color OutlineCloseButtonHoverIconForegroundColor
        {
            get { return (Color)GetValue(OutlineCloseButtonHoverIconForegroundColorProperty); }
            set { SetValue(OutlineCloseButtonHoverIconForegroundColorProperty, value); }
        }
        /// <summary>
        /// Represents the outline view close button pressed icon color
        /// </summary>
        internal Color OutlineCloseButtonPressedIconForegroundColor
        {
            get { return (Color)GetValue(OutlineCloseButtonPressedIconForegroundColorProperty); }
            set { SetValue(OutlineCloseButtonPressedIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark more icon normal color
        /// </summary>
        internal Color BookmarkMoreIconNormalForegroundColor
        {
            // This and the more icon values after it are copied into each bookmark row's more
            // button. The pressed background is also written into NormalBackgroundColor to mark
            // the button whose menu is open, and the normal background is written back to undo
            // that.
            get { return (Color)GetValue(BookmarkMoreIconNormalForegroundColorProperty); }
            set { SetValue(BookmarkMoreIconNormalForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark more icon hover color
        /// </summary>
        internal Color BookmarkMoreIconHoverForegroundColor
        {
            get { return (Color)GetValue(BookmarkMoreIconHoverForegroundColorProperty); }
            set { SetValue(BookmarkMoreIconHoverForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark more icon pressed color
        /// </summary>
        internal Color BookmarkMoreIconPressedForegroundColor
        {
            get { return (Color)GetValue(BookmarkMoreIconPressedForegroundColorProperty); }
            set { SetValue(BookmarkMoreIconPressedForegroundColorProperty, value); }
        }
        /// <summary>
        /// Represents the bookmark more icon normal background color
        /// </summary>
        internal Color BookmarkMoreIconNormalBackgroundColor
        {
            get { return (Color)GetValue(BookmarkMoreIconNormalBackgroundColorProperty); }
            set { SetValue(BookmarkMoreIconNormalBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Represents the bookmark more icon hover background color
        /// </summary>
        internal Color BookmarkMoreIconHoverBackgroundColor
        {
            get { return (Color)GetValue(BookmarkMoreIconHoverBackgroundColorProperty); }
            set { SetValue(BookmarkMoreIconHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark more icon pressed background color
        /// </summary>
        internal Color BookmarkMoreIconPressedBackgroundColor
        {
            get { return (Color)GetValue(BookmarkMoreIconPressedBackgroundColorProperty); }
            set { SetValue(BookmarkMoreIconPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view bookmark  edit menu item background color
        /// </summary>
        internal Color BookmarkEditMenuItemBackgroundColor
        {
            // Background of the edit menu border, read once in CreateEditMenu.
            get { return (Color)GetValue(BookmarkEditMenuItemBackgroundColorProperty); }
            set { SetValue(BookmarkEditMenuItemBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view outline edit menu item icon  color 
        /// </summary>
        internal Color BookmarkEditMenuItemIconColor
        {
            // Icon color of the Rename and Delete entries, read when the edit menu template builds
            // a row.
            get { return (Color)GetValue(BookmarkEditMenuItemIconColorProperty); }
            set { SetValue(BookmarkEditMenuItemIconColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view outline edit menu hover background color
        /// </summary>
        internal Color OutlineEditMenuItemHoverBackgroundColor
        {
            // Value of the PointerOver setter that EditMenuItemStyle creates for each edit menu
            // row.
            get { return (Color)GetValue(OutlineEditMenuItemHoverBackgroundColorProperty); }
            set { SetValue(OutlineEditMenuItemHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view no bookmarks text color
        /// </summary>
        internal Color OutlineNoBookMarkTextColor
        {
            // Copied into the empty-bookmarks label when that label is first created.
            get { return (Color)GetValue(OutlineNoBookMarkTextColorProperty); }
            set { SetValue(OutlineNoBookMarkTextColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view outline add custom bookmark background color
        /// </summary>
        internal Color BookmarkButtonBackgroundColor
        {
            // Background of the floating add button, copied once in CreateCustomBookmarkButton.
            get { return (Color)GetValue(BookmarkButtonBackgroundColorProperty); }
            set { SetValue(BookmarkButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view outline add custom bookmark icon color
        /// </summary>
        internal Color BookmarkButtonForegroundColor
        {
            get { return (Color)GetValue(BookmarkButtonForegroundColorProperty); }
            set { SetValue(BookmarkButtonForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view outline disabled add custom bookmark background color
        /// </summary>
        internal Color BookmarkButtonDisableBackgroundColor
        {
            // Background of the disabled placeholder, copied once in
            // CreateFloatingButtonDisableState.
            get { return (Color)GetValue(BookmarkButtonDisableBackgroundColorProperty); }
            set { SetValue(BookmarkButtonDisableBackgroundColorProperty, value); }		
        }

        /// <summary>
        /// Represents the outline view outline disabled add custom bookmark icon color
        /// </summary>
        internal Color BookmarkButtonDisableForegroundColor
        {
            get { return (Color)GetValue(BookmarkButtonDisableForegroundColorProperty); }
            set { SetValue(BookmarkButtonDisableForegroundColorProperty, value); }	
        }

        /// <summary>
        /// Represents the outline view outline edit menu item text color 
        /// </summary>
        internal Color BookmarkEditMenuItemTextColor
        {
            // Text color of the Rename and Delete entries in the edit menu.
            get { return (Color)GetValue(BookmarkEditMenuItemTextColorProperty); }
            set { SetValue(BookmarkEditMenuItemTextColorProperty, value); }
        }

        /// <summary>
        /// Represents the outline view no outline normal color when there is no Outline in the loaded PDF
        /// </summary>
        internal Color OutlineNoOutlineNormalTextColor
        {
            // Copied into the no-outline label when that label is first created.
            get { return (Color)GetValue(OutlineNoOutLineNormalTextColorProperty); }
            set { SetValue(OutlineNoOutLineNormalTextColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark rename close icon normal background color when the index of the bookmark is being renamed
        /// </summary>
        internal Color BookmarkRenameCloseIconNormalBackgroundColor
        {
            // This and the following rename close values style the clear button that sits inside
            // each bookmark row's rename input.
            get { return (Color)GetValue(BookmarkRenameCloseIconNormalBackgroundColorProperty); }
            set { SetValue(BookmarkRenameCloseIconNormalBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark rename close icon hover background color when the index of the bookmark is being renamed
        /// </summary>
        internal Color BookmarkRenameCloseIconHoverBackgroundColor
        {
            get { return (Color)GetValue(BookmarkRenameCloseIconHoverBackgroundColorProperty); }
            set { SetValue(BookmarkRenameCloseIconHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark rename close icon pressed background color when the index of the bookmark is being renamed
        /// </summary>
        internal Color BookmarkRenameCloseIconPressedBackgroundColor
        {
            get { return (Color)GetValue(BookmarkRenameCloseIconPressedBackgroundColorProperty); }
            set { SetValue(BookmarkRenameCloseIconPressedBackgroundColorProperty, value); }		
        }

        /// <summary>
        /// Represents the bookmark rename close icon normal icon color when the index of the bookmark is being renamed
        /// </summary>
        internal Color BookmarkRenameCloseIconNormalForegroundColor
        {
            get { return (Color)GetValue(BookmarkRenameCloseIconNormalForegroundColorProperty); }
            set { SetValue(BookmarkRenameCloseIconNormalForegroundColorProperty, value); }        
        }

        /// <summary>
        /// Represents the bookmark rename close icon hover icon color when the index of the bookmark is being renamed
        /// </summary>
        internal Color BookmarkRenameCloseIconHoverForegroundColor
        {
            get { return (Color)GetValue(BookmarkRenameCloseIconHoverForegroundColorProperty); }
            set { SetValue(BookmarkRenameCloseIconHoverForegroundColorProperty, value); }
        }

        /// <summary>
        /// Represents the bookmark rename close icon pressed icon color when the index of the bookmark is being renamed
        /// </summary>
        internal Color BookmarkRenameCloseIconPressedForegroundColor
        {
            get { return (Color)GetValue(BookmarkRenameCloseIconPressedForegroundColorProperty); }
            set { SetValue(BookmarkRenameCloseIconPressedForegroundColorProperty, value); }
        }
        /// <summary>
        /// Represents the text input focused stroke color
        /// </summary>
        internal Color BookmarkTextInputFocusedStrokeColor
        {
            // Stroke of the rename input in each bookmark row.
            get { return (Color)GetValue(BookmarkTextInputFocusedStrokeColorProperty); }
            set { SetValue(BookmarkTextInputFocusedStrokeColorProperty, value); }
        }
        /// <summary>
        /// Represents the background when hover in bookmark item.
        /// </summary>
        internal Color OutlineHoverColor
        {
            // Hover background for outline rows. It is captured into listViewItemStyle the first
            // time CreateOutlineListView runs.
            get { return (Color)GetValue(OutlineHoverColorProperty); }
            set { SetValue(OutlineHoverColorProperty, value); }
        }
        #endregion

        #region Constructor


        /// <summary>
        /// Initializes a new instance of the <see cref="OutlineView"/> class.
        /// </summary>
        internal OutlineView()
        {
            // Theme resources are set up before any control is built, because the Create methods
            // copy the current property values into controls instead of binding them.
            ApplyDynamicStyles();
            // The converters must exist before InitializeComponent. The row templates, the add
            // button and the disabled placeholder all bind to these instances.
            this.flowDirectionToRotationConverter = new FlowDirectionToRotationConverter();
            this.outlineElementExpandIconConverter = new OutlineElementExpandIconConverter();
            this.outlineElementMarginConverter = new OutlineElementMarginConverter();
            this.outlineElementPaddingConverter = new OutlineElementPaddingConverter();
            this.outlineElementCustomBookmarkIconConverter = new OutlineElementCustomBookmarkIconConverter();
            InitializeComponent();
        }
        #endregion


        #region Initialize Control

        /// <summary>
        /// Builds the panel in a fixed order: overlay, both list views, the tab container that
        /// holds them, the add button, and the panel grid with its dismiss tap. On desktop and
        /// tablet the panel goes into column 1 of the overlay; on phones it is added directly and
        /// fills the view. The disabled placeholder and the add button are added last so they sit
        /// above the panel, and the two overlap in the same spot.
        /// </summary>
        void InitializeComponent()
        {
            this.PropertyChanged += OutlineView_PropertyChanged;
            overlayContainer = CreateOverlayContainer();
            listView = CreateOutlineListView();
            customBookmarkListView = CreateCustomBookmarkListView();
            tabViewContainer = CreateTabViewContainer(listView, customBookmarkListView);
            addCustomBookmarkButton = CreateCustomBookmarkButton();
            outlineContainer = CreateListViewContainer(tabViewContainer);
            var justtapped = new TapGestureRecognizer();
            justtapped.Tapped += TapGestureRecognizer_Tapped;
            outlineContainer.GestureRecognizers.Add(justtapped);
			editMenu = CreateEditMenu();
			floatingButtonDisableState = CreateFloatingButtonDisableState();
            if (DeviceInfo.Current.Idiom == DeviceIdiom.Desktop || DeviceInfo.Current.Idiom == DeviceIdiom.Tablet)
            {
                Grid.SetColumn(outlineContainer, 1);
                overlayContainer.Children.Add(outlineContainer);
                Children.Add(overlayContainer);
            }
            else
            {
                Children.Add(outlineContainer);
            }
			if (floatingButtonDisableState != null)
				Children.Add(floatingButtonDisableState);
			if (addCustomBookmarkButton != null)
                Children.Add(addCustomBookmarkButton);
        }

        /// <summary>
        /// creating button for floating disable state
        /// </summary>
        /// <returns></returns>
		private Border CreateFloatingButtonDisableState()
		{
			// Inverts the converter's IsEnabled, so the placeholder is visible exactly when the
			// real add button is hidden.
			var revertBoolean = new InverseBooleanConverter();
            // Same 56 by 56 size, end alignment and corner radius as the add button, so the two
            // swap without moving.
            var border = new Border()
			{
				BackgroundColor = BookmarkButtonDisableBackgroundColor,
				HeightRequest = 56,
				WidthRequest = 56,
				HorizontalOptions = LayoutOptions.End,
				Stroke = Colors.Transparent,
				Content  = new Label()
				{
					Text = "\uE729",
					FontFamily = "MauiMaterialAssets",
					FontSize = 24,
					TextColor = BookmarkButtonDisableForegroundColor,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center
				},

				StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle()
				{
					CornerRadius = 16
				}
			};
			// Bound to the converter object itself, so setting IsEnabled in UpdateButtonState
			// flips this border and the add button together.
			border.SetBinding(IsVisibleProperty, new Binding("IsEnabled", converter: revertBoolean, source: this.outlineElementCustomBookmarkIconConverter));

			return border;
		}

		/// <summary>
		/// Runs on a tap on the panel background. It closes the edit menu, undoes the more button
		/// highlight, and commits a rename whose entry has lost focus.
		/// </summary>
		private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
		{
			// Called before the highlight reset. RemoveEditMenu restores selectedMoreMenu only
			// while the menu is attached, so the explicit reset below also covers the case where
			// the menu is already gone.
			RemoveEditMenu();
            if (selectedMoreMenu != null)
            {
                selectedMoreMenu.NormalBackgroundColor = BookmarkMoreIconNormalBackgroundColor;
                selectedMoreMenu = null;
            }
            // currentRenameEntry is set only after a rename entry loses focus. UpdateRenameText
            // applies its text to the bookmark at selectedCutomBookmarkIndex and then clears this
            // field.
            if (currentRenameEntry != null)
            {
                this.UpdateRenameText(currentRenameEntry.Text);
            }

		}

        /// <summary>
        /// Builds the rename and delete pop-up once: a 133 by 96 rounded, shadowed border around a
        /// list with two entries. EditOption_Clicked positions it and adds it to Children, and
        /// RemoveEditMenu takes it away.
        /// </summary>
        private Border CreateEditMenu()
        {          
            Border editBorder = new Border()
            {          
                WidthRequest = 133,
                HeightRequest = 96,
				Stroke = Colors.Transparent,
                BackgroundColor = BookmarkEditMenuItemBackgroundColor,
				StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle()
				{
                CornerRadius = 5
                },
                Shadow = new Shadow()
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(1, 3),
                    Radius = 5,
                    Opacity = 0.3f
                }
            };
            // The entry names come from the same localized lookups that EditListItem_ItemTapped
            // compares against. Changing one side without the other breaks the dispatch.
            var listItems = new ObservableCollection<ContextMenuItem>()
                                    {
                                        new ContextMenuItem(SfPdfViewerResources.GetLocalizedString("Rename"), "\uE756"),
                                        new ContextMenuItem(SfPdfViewerResources.GetLocalizedString("Delete"), "\uE70F")
                                    };

            // The list is transparent on selection, so a tapped entry is not left highlighted.
            editListItem = new SfListView()
            {
                AutoFitMode = AutoFitMode.DynamicHeight,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                SelectionBackground = Colors.Transparent,
                ItemsSource = listItems
            };
            // Tapping an entry runs rename or delete and then always closes the menu.
            editListItem.ItemTapped += EditListItem_ItemTapped;
            // The template runs once per entry, reading the edit menu color properties at that
            // moment.
            this.editListItem.ItemTemplate = new DataTemplate(() =>
            {
                // Each row is a horizontal stack: an icon label bound to Icon, then a text label
                // bound to Name.
                ViewCell viewCell = new ViewCell();
                var horizontalStack = new HorizontalStackLayout { Spacing = 12, HeightRequest = 40 };
                // Create the first label
			    var editIcon = new Label
				{
					FontFamily = "MauiMaterialAssets",
					FontSize = 18,
					FontAutoScalingEnabled = false,
					TextColor = BookmarkEditMenuItemIconColor,
					VerticalOptions = LayoutOptions.Center,
					VerticalTextAlignment = TextAlignment.Center,
					Padding = new Thickness(14, 11, 0, 11)
				};
                // Icon holds a glyph for the icon font set on this label.
                editIcon.SetBinding(Label.TextProperty, "Icon");
				// Create the second label
                var menuText = new Label
				{
					FontSize = 14,
					FontAutoScalingEnabled = false,
					TextColor = BookmarkEditMenuItemTextColor,
					VerticalOptions = LayoutOptions.Center,
					VerticalTextAlignment = TextAlignment.Center,
					Padding = new Thickness(0, 10, 0, 10)
				};
                // Name is also what EditListItem_ItemTapped matches to pick the action.
                menuText.SetBinding(Label.TextProperty, "Name");
                // Add labels to the horizontal stack layout
                horizontalStack.Children.Add(editIcon);
                horizontalStack.Children.Add(menuText);
                // Gives the row its Normal and PointerOver states, so the row shows a hover
                // background.
                EditMenuItemStyle(horizontalStack);
                viewCell.View = horizontalStack;
                return viewCell;
            });
            editBorder.Content = editListItem;
            return editBorder;
        }
        /// <summary>
        /// Builds a style whose CommonStates group has a transparent Normal state and a PointerOver
        /// state colored with OutlineEditMenuItemHoverBackgroundColor. It then assigns that style
        /// to the given row. The hover color is read each time this runs.
        /// </summary>
        private void EditMenuItemStyle(HorizontalStackLayout horizontalStackLayout)
        {
            VisualStateGroupList hoverState = new VisualStateGroupList();
            VisualStateGroup commonStateGroup = new VisualStateGroup();
            commonStateGroup.Name = "CommonStates";

            // The state names Normal and PointerOver are the ones the visual state manager
            // switches between on pointer enter and leave.
            VisualState normalState = new VisualState() { Name = "Normal" };
            Setter normalBackgroundColor = new Setter() { Property = HorizontalStackLayout.BackgroundColorProperty, Value = Colors.Transparent };
            normalState.Setters.Add(normalBackgroundColor);

            VisualState hoverVisualState = new VisualState() { Name = "PointerOver" };
            Setter hoverBackgroundColor = new Setter() { Property = HorizontalStackLayout.BackgroundColorProperty, Value = OutlineEditMenuItemHoverBackgroundColor };
            hoverVisualState.Setters.Add(hoverBackgroundColor);

            commonStateGroup.States.Add(normalState);
            commonStateGroup.States.Add(hoverVisualState);
            hoverState.Add(commonStateGroup);

            Setter stateGroup = new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = hoverState };
            // Create a style with the pressed state
            Style editMenuItemStyle = new Style(typeof(HorizontalStackLayout));
            editMenuItemStyle.Setters.Add(stateGroup);
            // Add the style to your dictionary resource
            ResourceDictionary dictionary = new ResourceDictionary();
            dictionary.Add(editMenuItemStyle);
            this.Resources = dictionary;

            // Set the style to your label
            horizontalStackLayout.Style = editMenuItemStyle;
        }

        /// <summary>
        /// Picks the action by comparing the tapped entry's Name with the localized Rename and
        /// Delete strings. Both actions work on selectedCutomBookmarkIndex, which
        /// EditOption_Clicked set before opening the menu.
        /// </summary>
        private void EditListItem_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            if (e.DataItem is ContextMenuItem context)
            {
                // An entry matching neither string does nothing, but the menu still closes below.
                if (context.Name == SfPdfViewerResources.GetLocalizedString("Rename"))
                {
                    RenameCustomBookmarkItem();
                }             
                else if (context.Name == SfPdfViewerResources.GetLocalizedString("Delete"))
                {
                    DeleteCustomBookmarkItem();
                }
            }
            // Runs after the action, so the menu closes whether or not an entry matched.
            RemoveEditMenu();
        }

        /// <summary>
        /// Opens the rename box on the selected row and closes it on every other row, so at most
        /// one row is in edit mode. Each wrapper's IsAllowEdit is bound to its row's text input
        /// visibility.
        /// </summary>
        private void RenameCustomBookmarkItem()
        {
            // Without the wrapper list there is nothing to rename. The list is null before
            // PopulateCustomBookmarks.
            if (currentCustomBookmarBindingList == null) return;
            // The index is range-checked against the wrapper list. If it is -1 or stale, no row
            // opens, but the loop below still closes all of them.
            if (selectedCutomBookmarkIndex > -1 && currentCustomBookmarBindingList.Count() > selectedCutomBookmarkIndex)
                currentCustomBookmarBindingList[selectedCutomBookmarkIndex].IsAllowEdit = true;

            // When selectedCutomBookmarkIndex is -1, every row satisfies the test and is closed.
            for (int i = 0; i < currentCustomBookmarBindingList.Count; i++)
            {
                if (i != selectedCutomBookmarkIndex)
                {
                    currentCustomBookmarBindingList[i].IsAllowEdit = false;
                }
            }
        }

        /// <summary>
        /// Ends a rename. It writes the final name into the shared bookmark at
        /// selectedCutomBookmarkIndex and then hides the rename box. The entry's two-way binding
        /// has already been writing typed text into Bookmark.Name, so the main effect here is the
        /// empty-name rule plus the close.
        /// </summary>
        private void UpdateRenameText(string editedText)
        {          
            if (customBookmarksElements != null && selectedCutomBookmarkIndex > -1 && selectedCutomBookmarkIndex < customBookmarksElements.Count)
            {
                // An emptied name becomes Untitled. For example, pressing the clear button and
                // then committing gives "Untitled".
                if (editedText == "")
                {
                    customBookmarksElements[selectedCutomBookmarkIndex].Name = "Untitled";
                }
                else
                {
                    customBookmarksElements[selectedCutomBookmarkIndex].Name = editedText;
                }
            }         
            // Cleared first so that a later background tap or menu click does not commit the same
            // entry again.
            currentRenameEntry = null;
            this.CloseRenameEntry();		
        }

        /// <summary>
        /// Removes the selected bookmark from the shared collection and tells listeners which name
        /// was removed. An out-of-range index, including -1, does nothing.
        /// </summary>
        private void DeleteCustomBookmarkItem()
        {
            if (customBookmarksElements != null && selectedCutomBookmarkIndex > -1 && selectedCutomBookmarkIndex < customBookmarksElements.Count)
            {
                // The name is read before RemoveAt, since the bookmark is no longer reachable by
                // index afterwards.
                string customBookmarkText = customBookmarksElements[selectedCutomBookmarkIndex].Name;
                // Raises CollectionChanged synchronously, so
                // CustomBookmarksElements_CollectionChanged drops the matching wrapper, or shows
                // the empty label, before this method continues.
                customBookmarksElements.RemoveAt(selectedCutomBookmarkIndex);
                // Reset because the index now points at whichever bookmark moved into the removed
                // slot.
                selectedCutomBookmarkIndex = -1;
                // The first argument is empty and the second carries the removed bookmark's name.
                OutlineEventArgs e = new OutlineEventArgs(string.Empty, customBookmarkText);
                this.CustomBookmarkRemoved?.Invoke(this, e);            
                selectedMoreMenu = null;
            }
        }

        /// <summary>
        /// Keeps the bookmark tab in step with the shared collection after any change. An empty
        /// collection swaps in the placeholder label and forgets the selection; otherwise the
        /// wrapper list is reconciled. Either way the menu closes and the add button is
        /// re-evaluated, since the current page may have gained or lost its bookmark.
        /// </summary>
        private void CustomBookmarksElements_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (customBookmarksElements != null)
            {
                // Covers both the last delete and an external Clear.
                if (customBookmarksElements.Count == 0)
                {
                    this.CreateAndAddNoBookmarkLabel();
                    currentCustomBookmarBindingList?.Clear();
                    selectedCutomBookmarkIndex = -1;
                }
                else
                {
                    // Adds or removes a single wrapper and restores the list view in tab 1 if the
                    // empty label was showing.
                    this.CheckCustomBookmarkList();
                }
            }

            RemoveEditMenu();
            // Recomputed after every change. For example, deleting the only bookmark on the
            // current page shows the add button again.
            this.UpdateButtonState();
        }

        /// <summary>
        /// Triggered when the page number is changed.
        /// </summary>
        internal void UpdateOutlineViewPageNumber(int pageNumber)
        {
            // Stored so that UpdateButtonState, and later collection changes, can test the current
            // page.
            currentPageNumber = pageNumber;
            this.UpdateButtonState();
        }

        /// <summary>
        /// Method used to update the visibility of the add custom bookmark button
        /// </summary>
        private void UpdateButtonState()
        {           
            // The add button is enabled only while no bookmark has PageNumber equal to
            // currentPageNumber. For example, with bookmarks on pages 2 and 5, page 5 gives false,
            // which hides the button and shows the placeholder, while page 3 gives true. Nothing
            // changes until both the converter and the collection exist.
            if (this.outlineElementCustomBookmarkIconConverter != null && customBookmarksElements != null)
                this.outlineElementCustomBookmarkIconConverter.IsEnabled = !customBookmarksElements.Any(bookmark => bookmark.PageNumber == currentPageNumber);
        }

        /// <summary>
        /// Builds the 56 by 56 floating add button with a shadow and a tooltip. Its visibility
        /// follows the converter's IsEnabled, and clicking it routes through
        /// CustomBookmarkButton_Clicked.
        /// </summary>
        private Button CreateCustomBookmarkButton()
        {
            Button customBookmarkButton = new Button()
            {
                Text = "\uE729",
                FontFamily = "MauiMaterialAssets",
                HeightRequest = 56,
                WidthRequest = 56,
                BackgroundColor = BookmarkButtonBackgroundColor,
                TextColor = BookmarkButtonForegroundColor,
                FontSize = 24,
                FontAutoScalingEnabled = false,
                HorizontalOptions = LayoutOptions.End,
                CornerRadius = 16,
                Shadow = new Shadow()
                {
                    Offset = new Point(-1, 8),
                    Brush = Color.FromRgba("#000000"),
                    Radius = 8,
                    Opacity = 0.3f
                }
            };
            // Tooltip text is the localized value resolved when the field was initialized.
            ToolTipProperties.SetText(customBookmarkButton, customBookmarkText);
            // With no converter, the button is visible exactly when IsEnabled is true, the
            // opposite of the placeholder.
            customBookmarkButton.SetBinding(IsVisibleProperty, new Binding("IsEnabled", converter: null, source: this.outlineElementCustomBookmarkIconConverter));
			customBookmarkButton.SetAccessibility("Add Custom Bookmark", "");
			// Adding the bookmark itself is left to AddCustomBookmarkPressed subscribers; this
			// view only prepares the tab and raises the event.
			customBookmarkButton.Clicked += CustomBookmarkButton_Clicked;
            return customBookmarkButton;
        }

        /// <summary>
        /// Anchors the add button and its placeholder near the bottom right by turning the
        /// allocated height into a top margin. For example, a height of 800 gives a top margin of
        /// 680 with 25 on the right.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Both elements get the same margin so they stay stacked on one spot.
            if (addCustomBookmarkButton != null)
                this.addCustomBookmarkButton.Margin = new Thickness(0, height - 120, 25, 0);
			if (floatingButtonDisableState != null)
				this.floatingButtonDisableState.Margin = new Thickness(0, height - 120, 25, 0);
		}

        /// <summary>
        /// When the panel is detached, for instance by Close, any open menu and rename box are
        /// closed so they are not showing when the panel is added again.
        /// </summary>
        protected override void OnParentChanged()
        {
            base.OnParentChanged();
            // Only detachment is handled; attaching needs no work here.
            if (this.Parent == null)
            {
                RemoveEditMenu();
                CloseRenameEntry();
            }
        }

        /// <summary>
        /// Reconciles the bookmark tab, closes the menu and rename box, raises
        /// AddCustomBookmarkPressed, and then switches to the bookmark tab if another tab is
        /// showing.
        /// </summary>
        private void CustomBookmarkButton_Clicked(object? sender, EventArgs e)
        {
            // Runs before the event, so tab 1 already shows the list view when subscribers react.
            this.CheckCustomBookmarkList();
            RemoveEditMenu();
            CloseRenameEntry();
			// The event sender is the button, not this view.
			AddCustomBookmarkPressed?.Invoke(sender, e);
            // Index 1 is the custom bookmark tab set up in CreateTabViewContainer.
            if (tabView != null && tabView.SelectedIndex != 1)
            {
                tabView.SelectedIndex = 1;
            }            
        }

        /// <summary>
        /// Brings the wrapper list in line with the shared collection by one step. If the source is
        /// longer, a wrapper for its last bookmark is appended; if the source is empty, the
        /// wrappers are cleared; otherwise the first wrapper whose bookmark is gone is removed. It
        /// then makes sure tab 1 shows the list view instead of a placeholder.
        /// </summary>
        private void CheckCustomBookmarkList()
        {
            if (customBookmarksElements != null && currentCustomBookmarBindingList != null)
            {
                // For example, with 3 bookmarks and 2 wrappers, one wrapper is added for the third
                // bookmark. The newest bookmark is taken to be the last one.
                if (customBookmarksElements.Count() > currentCustomBookmarBindingList.Count)
                {
                    CustomBookmarkBindingContext context = new CustomBookmarkBindingContext(customBookmarksElements.Last());
                    currentCustomBookmarBindingList.Add(context);
                }
                else if (customBookmarksElements.Count == 0)
                {
                    currentCustomBookmarBindingList.Clear();
                }
                else
                {
                    // Contains compares the source collection with each wrapper's Bookmark
                    // reference. This finds the wrapper whose bookmark was just removed.
                    var remainingItem = currentCustomBookmarBindingList.FirstOrDefault(bookmark => bookmark.Bookmark != null && !customBookmarksElements.Contains(bookmark.Bookmark));
                    if (remainingItem != null)
                    {
                        currentCustomBookmarBindingList.Remove(remainingItem);
                    }
                }
            }

            // Only does work when tab 1 currently holds something other than the list view, such
            // as the empty label.
            if (tabItems != null && tabItems[1].Content != customBookmarkListView && customBookmarkListView != null)
            {
                // The ItemsSource is set when none has been given yet, or when the source is
                // empty. This covers a list that was never populated because the collection
                // started out empty.
                if (customBookmarkListView.ItemsSource == null || (customBookmarksElements != null && customBookmarksElements.Count == 0))
                    customBookmarkListView.ItemsSource = currentCustomBookmarBindingList;

                // The content swap is queued on the dispatcher. CreateAndAddNoBookmarkLabel queues
                // its own swap the same way, so both run in the order they were queued.
                this.Dispatcher.Dispatch(() =>
                {
                    tabItems[1].Content = customBookmarkListView;
                });
            }
        }

        /// <summary>
        /// Must run before PopulateCustomBookmarks, which returns without doing anything while this
        /// collection is null. The collection is kept by reference and its changes are observed
        /// from then on.
        /// </summary>
        internal void AssignCustomBookmarkCollection(ObservableCollection<Bookmark> customBookmarks)
        {
            customBookmarksElements = customBookmarks;
            customBookmarksElements.CollectionChanged += CustomBookmarksElements_CollectionChanged;
        }

        /// <summary>
        /// Wraps a tab view with two items: tab 0 holds the outline list and tab 1 the custom
        /// bookmark list. The header glyphs use the same icon font as the other icons.
        /// </summary>
        Grid CreateTabViewContainer(SfListView listView, SfListView customBookmarkListView)
        {
            var container = new Grid();
            container.Background = OutlineTabViewContainerBackground;
            container.RowSpacing = 0;
            tabView = new SfTabView();
            // Swiping is off, so the tab changes only through its headers or code.
            tabView.EnableSwiping = false;
            tabItems = new TabItemCollection()
                {
                     new Syncfusion.Maui.TabView.SfTabItem(){Header="\uE793",
                     FontFamily = "MauiMaterialAssets", FontSize = 20,  Content = listView},
                     new Syncfusion.Maui.TabView.SfTabItem(){Header="\uE794",
                     FontFamily = "MauiMaterialAssets", FontSize = 20, Content = customBookmarkListView},
                };
            tabView.Items = this.tabItems;
            // Watches tab changes so that leaving the bookmark tab closes its menu and rename box.
            tabView.SelectionChanged += TabView_SelectionChanged;
            container.Children.Add(tabView);
            return container;
        }
 
        /// <summary>
        /// Only a move to tab 0 matters. Returning to tab 1 needs no cleanup.
        /// </summary>
        private void TabView_SelectionChanged(object? sender, TabSelectionChangedEventArgs e)
        {
            if (e.NewIndex == 0)
            {
                RemoveEditMenu();
                CloseRenameEntry();
            }
        }
 
        /// <summary>
        /// Mirrors FlowDirection into the expand icon converter. Converters are not re-evaluated on
        /// their own when their state changes, so the list has to be refreshed to redraw the
        /// glyphs.
        /// </summary>
        private void OutlineView_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "FlowDirection")
            {
                if (this.listView != null && this.outlineElementExpandIconConverter != null)
                {
                    // The converter is shared by all rows, so one flag change affects every row
                    // after the refresh.
                    this.outlineElementExpandIconConverter.IsRTL = this.FlowDirection == FlowDirection.RightToLeft;
                    // Redraws the existing rows so their Text binding runs the converter again
                    // with the new direction.
                    this.listView.RefreshItem();
                }
            }
        }
 
        /// <summary>
        /// A tap on an outline row closes the panel first and then raises
        /// OutlineListViewItemTapped.
        /// </summary>
        void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            Close();
            // The sender is the tapped BookmarkPaneBindingContext, not this view, so subscribers
            // must cast the sender to reach the bookmark.
            this.OutlineListViewItemTapped?.Invoke(e.DataItem, EventArgs.Empty);
        }
 
        /// <summary>
        /// Same pattern for bookmark rows. The sender of CustomBookmarkItemTapped is the tapped
        /// CustomBookmarkBindingContext.
        /// </summary>
        void CustomBookmarkListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            Close();
            this.CustomBookmarkItemTapped?.Invoke(e.DataItem, EventArgs.Empty);
        }

		/// <summary>
		///  Represents the method that will handle the Item tap event.
		/// </summary>
        internal event EventHandler<EventArgs>? OutlineListViewItemTapped;

		/// <summary>
		/// Method used to populate outline when document load.
		/// </summary>
		/// <param name="bookmarkBase"></param>
		internal void PopulateInitialBookmarks(Syncfusion.Pdf.Interactive.PdfBookmarkBase bookmarkBase)
        {
            // Without the list view there is nowhere to show the outline, and nothing is built.
            if (listView != null)
            {
                // Replaced on every call, so a new document's outline fully replaces the previous
                // one.
                this.currentListElements = new ObservableCollection<BookmarkPaneBindingContext>();
     
                // Only the top-level bookmarks become rows here. Deeper levels are added on demand
                // when a row is expanded.
                if (bookmarkBase.Count > 0)
                {
                    for (int i = 0; i < bookmarkBase.Count; i++)
                    {
                        // Each BookmarkPaneBindingContext wraps one bookmark of the outline; its
                        // Children and HasChildren drive expansion.
                        var bookmark = bookmarkBase[i];
                        var context = new BookmarkPaneBindingContext(bookmark);
                        this.currentListElements?.Add(context);
                    }
                    // Assigned only when there is at least one entry. In the empty branch the list
                    // keeps its previous source but is replaced by the label.
                    this.listView.ItemsSource = currentListElements;
                }
                else
                {
                    // Created on first need and reused, so repeated loads of documents without an
                    // outline share one label.
                    if (noBookmarksLabel == null)
                    {
                        noBookmarksLabel = new Label();
                        noBookmarksLabel.FontAttributes = FontAttributes.Bold;
                        noBookmarksLabel.Text = SfPdfViewerResources.GetLocalizedString("NoOutline");
                        noBookmarksLabel.FontSize = 16;
                        noBookmarksLabel.FontAutoScalingEnabled = false;
                        noBookmarksLabel.TextColor = OutlineNoOutlineNormalTextColor;
                        noBookmarksLabel.VerticalOptions = LayoutOptions.Center;
                        noBookmarksLabel.HorizontalOptions = LayoutOptions.Center;
                        noBookmarksLabel.VerticalTextAlignment = TextAlignment.Center;
                    }
                    // Tab 0 keeps the label until Unload puts the list view back. A later document
                    // with an outline only sets ItemsSource and does not swap the content back.
                    if (tabItems != null)
                        tabItems[0].Content = noBookmarksLabel;
                }
            }
        }

        /// <summary>
        /// Method used to populate Custom Bookmarks dynamically
        /// </summary>
        internal void PopulateCustomBookmarks()
        {
            // Builds one wrapper per shared bookmark and binds the list to them, or shows the
            // empty label. It depends on AssignCustomBookmarkCollection having run first.
            if (customBookmarkListView != null)
            {
                // Still null here if AssignCustomBookmarkCollection has not been called, and then
                // nothing happens.
                if (customBookmarksElements != null)
                {
                    // A fresh wrapper list, even when empty, lets later collection changes
                    // reconcile against it.
                    this.currentCustomBookmarBindingList = new ObservableCollection<CustomBookmarkBindingContext>();
                    if (customBookmarksElements.Count > 0)
                    {
                        for (int i = 0; i < customBookmarksElements.Count; i++)
                        {
                            var bookmark = customBookmarksElements[i];
                            var context = new CustomBookmarkBindingContext(bookmark);
                            this.currentCustomBookmarBindingList?.Add(context);
                        }
                        // Set only when bookmarks exist. CheckCustomBookmarkList assigns the
                        // source later if the list starts out empty.
                        customBookmarkListView.ItemsSource = currentCustomBookmarBindingList;
                    }
                    else
                    {
                        // An empty collection shows the placeholder in tab 1.
                        this.CreateAndAddNoBookmarkLabel();
                    }
                }
            }
        }

        /// <summary>
        /// Method used to creating and adding no bookmark label in the bookmark tab
        /// </summary>
        private void CreateAndAddNoBookmarkLabel()
        {
            // Skips the work when tab 1 already shows the label, so repeated empty notifications
            // queue nothing.
            if (tabItems != null && tabItems[1].Content != noCustomBookmarksLabel)
            {
                // Built once, with its color copied from OutlineNoBookMarkTextColor at that
                // moment.
                if (noCustomBookmarksLabel == null)
                {
                    noCustomBookmarksLabel = new Label();
                    noCustomBookmarksLabel.FontAttributes = FontAttributes.Bold;
                    noCustomBookmarksLabel.Text = SfPdfViewerResources.GetLocalizedString("NoBookmarks");
                    noCustomBookmarksLabel.FontSize = 16;
                    noCustomBookmarksLabel.FontAutoScalingEnabled = false;
                    noCustomBookmarksLabel.TextColor = OutlineNoBookMarkTextColor;
                    noCustomBookmarksLabel.VerticalOptions = LayoutOptions.Center;
                    noCustomBookmarksLabel.HorizontalOptions = LayoutOptions.Center;
                    noCustomBookmarksLabel.VerticalTextAlignment = TextAlignment.Center;
                }
                // The swap is queued on the dispatcher, and the null check is repeated inside
                // because tabItems can be cleared by DisposeItem before the queued call runs.
                this.Dispatcher.Dispatch(() =>
                {
                    if (tabItems != null)
                        tabItems[1].Content = noCustomBookmarksLabel;
                });
            }
        }

        /// <summary>
        /// Method used to creating back button
        /// </summary>
        /// <returns></returns>
        Button CreateBackButton()
        {
            // Builds the title bar button with separate normal, hover and pressed colors, borders
            // and thicknesses. Its rotation follows FlowDirection. Desktop and tablet get a close
            // glyph at the right, and phones get a back glyph at the left. Either way a click
            // closes the panel.
            Button backButton = new MaterialIconButton()
            {
                FontSize = OutlineCloseButtonFontSize,
                FontAttributes = FontAttributes.Bold,
                NormalTextColor = OutlineCloseButtonIconForegroundColor,
                HoverTextColor = OutlineCloseButtonHoverIconForegroundColor,
                PressedTextColor = OutlineCloseButtonPressedIconForegroundColor,
                NormalBorderColor = OutlineCloseButtonIconBorderColor,
                HoverBorderColor = OutlineCloseButtonHoverIconBorderColor,
                PressedBorderColor = OutlineCloseButtonPressedIconBorderColor,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                NormalBackgroundColor = OutlineCloseButtonBackgroundColor,
                HoverBackgroundColor = OutlineCloseButtonHoverBackgroundColor,
                PressedBackgroundColor = OutlineCloseButtonPressedBackgroundColor,
                NormalBorderThickness = OutlineCloseButtonIconBorderThickness,
                HoverBorderThickness = OutlineCloseButtonHoverIconBorderThickness,
                PressedBorderThickness = OutlineCloseButtonPressedIconBorderThickness
            };
            // This binding has its own converter instance, separate from the shared field, and
            // rotates the glyph for right-to-left layouts.
            backButton.SetBinding(RotationProperty, new Binding()
            {
                Source = this,
                Path = "FlowDirection",
                Converter = new FlowDirectionToRotationConverter()
            });
            // The click handler also forgets the highlighted more button.
            backButton.Clicked += CloseButton_Clicked;
            // The same device test is used in InitializeComponent and CreateTitleBar. The three
            // must agree so the button lands in the column made for it.
            if (DeviceInfo.Current.Idiom == DeviceIdiom.Desktop || DeviceInfo.Current.Idiom == DeviceIdiom.Tablet)
            {
                backButton.Margin = new Thickness(0, 8, 8, 8);
                backButton.Text = "\uE70B";
                backButton.FontSize = 18;
                backButton.FontAutoScalingEnabled = false;
                backButton.SetAccessibility("Close", "");
                backButton.HorizontalOptions = LayoutOptions.Center;
            }
            else
            {
                backButton.Margin = new Thickness(8, 8, 0, 8);
                backButton.Text = "\uE72D";
                backButton.FontSize = 18;
                backButton.FontAutoScalingEnabled = false;
                backButton.SetAccessibility("Back", "");
                backButton.VerticalOptions = LayoutOptions.Center;
                backButton.HorizontalOptions = LayoutOptions.Center;
            }
            return backButton;
        }

        /// <summary>
        /// Method used to creating title label
        /// </summary>
        /// <returns></returns>
        Label CreateTitleLabel()
        {
            // Bold title label using the localized title text. Its width is fixed by
            // ToolbarConstants and long text is cut off at the tail.
            Label titleLabel = new Label()
            {
                FontAttributes = FontAttributes.Bold,
                Text = SfPdfViewerResources.GetLocalizedString("Outline")
            };
            // A fixed width together with tail truncation keeps the title from pushing the close
            // button out of its 48-wide column.
            titleLabel.WidthRequest = ToolbarConstants.OutlineLabelWidthRequest;
            titleLabel.FontSize = OutlineTitleFontSize;
            titleLabel.FontAutoScalingEnabled = false;
            titleLabel.TextColor = OutlineTitleTextColor;
            titleLabel.Background = Colors.Transparent;
            titleLabel.VerticalOptions = LayoutOptions.Center;
            titleLabel.VerticalTextAlignment = TextAlignment.Center;
            titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
            return titleLabel;
        }

        /// <summary>
        /// Method used to creating title bar with back button and title label
        /// </summary>
        /// <returns></returns>
        Grid CreateTitleBar()
        {
            // Lays out the title bar as a 56-high row for the button and title, then a 1-high row
            // for the separator, for 57 in all. That total matches the first row height set in
            // CreateListViewContainer.
            Button backButton = CreateBackButton();
            Label titleLabel = CreateTitleLabel();
            titleLabel.SetAccessibility("", "");

            // Spans both columns of row 1 so the separator crosses the full width.
            Line titleSeperator = new Line()
            {
                HeightRequest = 1,
                BackgroundColor = OutlineSeparatorBackgroundColor,
                Fill = new SolidColorBrush(Colors.Transparent)
            };
            var gridContainer = new Grid();
            gridContainer.Background = Colors.Transparent;

            Grid.SetColumn(titleSeperator, 0);
            Grid.SetColumnSpan(titleSeperator, 2);
            Grid.SetRow(titleSeperator, 1);

            Grid.SetRow(backButton, 0);
            Grid.SetRow(titleLabel, 0);


            // Desktop and tablet put the title in the star column first and the 48-wide button
            // column second. Phones reverse the order so the back button comes first.
            if (DeviceInfo.Current.Idiom == DeviceIdiom.Desktop || DeviceInfo.Current.Idiom == DeviceIdiom.Tablet)
            {
                gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = 48 });
                Grid.SetColumn(backButton, 1);
                Grid.SetColumn(titleLabel, 0);
                titleLabel.Margin = new Thickness(16, 16, 0, 16);
            }
            else
            {
                gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = 48 });
                gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                Grid.SetColumn(backButton, 0);
                Grid.SetColumn(titleLabel, 1);
                titleLabel.Margin = new Thickness(8, 16, 0, 16);
            }

            // These row heights add up to the 57 reserved for the title bar by its container.
            gridContainer.RowDefinitions.Add(new RowDefinition { Height = 56 });
            gridContainer.RowDefinitions.Add(new RowDefinition { Height = 1 });
            gridContainer.Children.Add(backButton);
            gridContainer.Children.Add(titleLabel);
            gridContainer.Children.Add(titleSeperator);
            return gridContainer;
        }
        /// <summary>
        /// Method used to creating outline list view
        /// </summary>
        /// <returns></returns>
        SfListView CreateOutlineListView()
        {
            // The hover style is built only on the first call and then reused, so
            // OutlineHoverColor is read just once.
            if(listViewItemStyle == null)
            {
                VisualStateGroupList hoverState = new VisualStateGroupList();
                VisualStateGroup commonStateGroup = new VisualStateGroup();

                VisualState normalState = new VisualState();
                normalState.Name = "Normal";
                normalState.Setters.Add(new Setter { Property = ListViewItem.BackgroundProperty, Value = Colors.Transparent });
                commonStateGroup.States.Add(normalState);

                VisualState hoverVisualState = new VisualState();
                hoverVisualState.Name = "PointerOver";
                // The PointerOver setter colors the list item background, and the Normal setter
                // returns it to transparent when the pointer leaves.
                hoverVisualState.Setters.Add(new Setter { Property = ListViewItem.BackgroundProperty, Value = OutlineHoverColor });
                commonStateGroup.States.Add(hoverVisualState);

                hoverState.Add(commonStateGroup);
                listViewItemStyle = new Style(typeof(ListViewItem));
                listViewItemStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = hoverState });
                // Added to this view's resources as an implicit style for ListViewItem.
                Resources?.Add(listViewItemStyle);
            }
            // Rows size to their content, so wrapped titles get taller rows.
            var listViewObj = new SfListView()
            {
                AutoFitMode = AutoFitMode.DynamicHeight,
                Margin = new Thickness(0, 10, 0, 0),
            };
            // Taps close the panel and then report the tapped item.
            listViewObj.ItemTapped += SfListView_ItemTapped;
            // The template is a factory, so GetListViewItemTemplate runs for each row the list
            // creates and reads the style properties at that time.
            listViewObj.ItemTemplate = new DataTemplate(() =>
            {
                return this.GetListViewItemTemplate();
            });
            return listViewObj;
        }
        #endregion


        #region List View Method

        /// <summary>
        /// Method used to creating bookmark list view
        /// </summary>
        /// <returns></returns>
        SfListView CreateCustomBookmarkListView()
        {
            // Built like the outline list, but with its own template and a scroll handler that
            // tracks the offset used to place the edit menu.
            var listViewObj = new SfListView()
            {
                AutoFitMode = AutoFitMode.DynamicHeight,
                Margin = new Thickness(0, 10, 0, 0),
            };
            listViewObj.ItemTapped += CustomBookmarkListView_ItemTapped;
            // Scrolling moves the rows away from an open menu, so the handler closes the menu.
            listViewObj.ScrollStateChanged += CustomBookmarkListView_ScrollStateChanged;
            listViewObj.ItemTemplate = new DataTemplate(() =>
            {
                return this.GetCustomBookmarkListViewItemTemplate();
            });
            // Kept so the scroll bar value can be read later in the scroll handler and when the
            // menu opens.
            this.customBookmarkListViewVisualContainer = SfListViewHelper.GetVisualContainer(listViewObj);           
            return listViewObj;
        }

        /// <summary>
        /// Handles the ScrollStateChanged event of the CustomBookmarkListView control.
        /// </summary>
        /// <param name="sender">The source of the event, typically the CustomBookmarkListView.</param>
        /// <param name="e">The event data associated with the ScrollStateChanged event.</param>
        private void CustomBookmarkListView_ScrollStateChanged(object? sender, ScrollStateChangedEventArgs e)
        {
            // Caches the vertical offset, cast to int. EditOption_Clicked subtracts it when
            // placing the menu.
            if (this.customBookmarkListViewVisualContainer != null && this.customBookmarkListViewVisualContainer.ScrollRows != null)
                this.customBookmarkListViewScrollY = (int)this.customBookmarkListViewVisualContainer.ScrollRows.ScrollBar.Value;
            // The menu is placed at a fixed position and does not move with the rows, so any
            // scroll closes it.
            this.RemoveEditMenu();
        }

        /// <summary>
        /// Last known vertical scroll offset of the bookmark list, refreshed on scroll and when the
        /// menu opens.
        /// </summary>
        private int customBookmarkListViewScrollY { get; set; }

        /// <summary>
        /// Builds one bookmark row as a two-column grid: the name in the star column, a more button
        /// in the auto column, and a rename input spanning both. The rename input is shown only
        /// while the row's IsAllowEdit is true and covers the name and button in that state.
        /// </summary>
        ViewCell GetCustomBookmarkListViewItemTemplate()
        {
            var viewCell = new ViewCell();
            var grid = new Grid();
            grid.Background = Colors.Transparent;
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            // A transparent button is used as a text label, and it is input-transparent so row
            // taps reach the list view.
            Button bookmarkText = new Button()
            {
                FontSize = 14,
                FontAutoScalingEnabled = false,
                TextColor = OutlineTitleLabelTextColor,
                Background = Colors.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(0, 10, 0, 10),
                Margin = new Thickness(8, 0, 0, 0),
                InputTransparent = true,
                BorderWidth = 0,
            };
            // Bound through the wrapper to the shared bookmark, so a rename shows up here at once.
            bookmarkText.SetBinding(Button.TextProperty, "Bookmark.Name");
            bookmarkText.SetAccessibility("", "");
            Grid.SetColumn(bookmarkText, 0);
            // Add the bookmark text to the grid
            grid.Children.Add(bookmarkText);


            // The more button carries the row's wrapper as its BindingContext. EditOption_Clicked
            // reads that to find which bookmark to edit.
            Button moreButton = new MaterialIconButton()
            {
                Text = "\uE759",
                FontSize = 14,
                FontAutoScalingEnabled = false,
                FontFamily = "MauiMaterialAssets",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                CornerRadius = 20,
                NormalBackgroundColor = BookmarkMoreIconNormalBackgroundColor,
                HoverBackgroundColor = BookmarkMoreIconHoverBackgroundColor,
                PressedBackgroundColor = BookmarkMoreIconPressedBackgroundColor,
                NormalTextColor = BookmarkMoreIconNormalForegroundColor,
                HoverTextColor = BookmarkMoreIconHoverForegroundColor,
                PressedTextColor = BookmarkMoreIconPressedForegroundColor,
                BorderColor = Colors.Transparent
            };
            Grid.SetColumn(moreButton, 1);
            moreButton.SetAccessibility("Edit", "");
            // Opens, moves or toggles the edit menu for this row.
            moreButton.Clicked += EditOption_Clicked;
            grid.Children.Add(moreButton);

            // Filled input laid over the row while renaming, with a 1-wide stroke when unfocused
            // and 2 when focused.
            var textInput = new SfTextInputLayout()
            {
                HeightRequest = 40,
                ShowHint = false,          
                BackgroundColor = OutlineContainerBackgroundColor,
                FocusedStrokeThickness = 2,
                Stroke = BookmarkTextInputFocusedStrokeColor,
                ContainerType = ContainerType.Filled,
                ReserveSpaceForAssistiveLabels = false,
                InputViewPadding = new Thickness(8, 0, 0, 0),
                UnfocusedStrokeThickness = 1,
            };
            // Used to hide the keyboard when the input is about to be hidden.
            textInput.PropertyChanging += this.TextInputLayout_PropertyChanging;
            
            // The entry inside the input. Its fixed width of 380 and left margin of 12 place the
            // text inside the filled area.
            var customEntry = new CustomBookmarkEditEntry()
            {
                FontSize = 14,
                FontAutoScalingEnabled = false,
                Margin = new Thickness(12, 0, 0, 0),
                WidthRequest = 380,
                TextColor = OutlineTitleLabelTextColor,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                BackgroundColor = Color.FromArgb("#F3EDF7"),
            };           
            // Pressing enter commits the rename at once.
            customEntry.Completed += CustomEntry_Completed;
            // Losing focus only records the entry; the rename is committed by the next background
            // tap or more button click.
            customEntry.Unfocused += CustomizedEntry_Unfocused;
            textInput.Content = customEntry;
            // Clear button placed as the input's trailing view.
            Button clearButton = new MaterialIconButton()
            {
                Text = "\uE70B",
                FontAutoScalingEnabled = false,
                FontFamily = "MauiMaterialAssets",
                TextColor = OutlineTitleLabelTextColor,
                NormalBackgroundColor = BookmarkRenameCloseIconNormalBackgroundColor,
                HoverBackgroundColor = BookmarkRenameCloseIconHoverBackgroundColor,
                PressedBackgroundColor = BookmarkRenameCloseIconPressedBackgroundColor,
                NormalTextColor = BookmarkRenameCloseIconNormalForegroundColor,
                HoverTextColor = BookmarkRenameCloseIconHoverForegroundColor,
                PressedTextColor = BookmarkRenameCloseIconPressedForegroundColor,
                BorderColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 32,
                HeightRequest = 32,
                Padding = new Thickness(2),
                FontSize = 18,
                Margin = new Thickness(0, 0, 0, 2),
            };
            textInput.TrailingView = clearButton;
            // Clearing pushes an empty string through the two-way binding into Bookmark.Name. The
            // next commit turns it into Untitled.
            clearButton.Clicked += delegate { customEntry.Text = string.Empty; };
            // The two-way binding writes each change straight into the shared bookmark's Name.
            customEntry.SetBinding(Entry.TextProperty, new Binding("Bookmark.Name", BindingMode.TwoWay));
            // Bound to the wrapper's flag, which RenameCustomBookmarkItem and CloseRenameEntry
            // set.
            textInput.SetBinding(IsVisibleProperty, new Binding("IsAllowEdit"));
            // Spanning both columns lets the input cover the name and the more button while
            // renaming.
            Grid.SetColumnSpan(textInput, 2);
            grid.Children.Add(textInput);

            viewCell.View = grid;
            return viewCell;
        }

        /// <summary>
        /// Hides the keyboard of the rename entry when the text input layout visibility is about to change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextInputLayout_PropertyChanging(object? sender, PropertyChangingEventArgs e)
        {
            // PropertyChanging fires before the new value is stored, so IsVisible still reads true
            // when the input is about to be hidden. Only that transition hides the keyboard.
            if (e.PropertyName == "IsVisible" && (sender as SfTextInputLayout)?.IsVisible == true)
            {
                (((sender as SfTextInputLayout)?.Content) as CustomBookmarkEditEntry)?.HideKeyboard();
            }
        }

        /// <summary>
        /// Used to invoke when clicking outside edit view to make text entry invisible
        /// </summary>
        internal void CloseRenameEntry()
        {
            // Turns off edit mode on the selected row only. Nothing happens when there is no
            // selection or the index is outside the wrapper list.
            if (selectedCutomBookmarkIndex > -1 && this.currentCustomBookmarBindingList != null && currentCustomBookmarBindingList.Count() > selectedCutomBookmarkIndex)
            {
                currentCustomBookmarBindingList[selectedCutomBookmarkIndex].IsAllowEdit = false;
            }
        }

        /// <summary>
        /// Enter in the rename entry commits the typed text and forgets the highlighted more
        /// button.
        /// </summary>
        private void CustomEntry_Completed(object? sender, EventArgs e)
        {
            if (sender is Entry entry)
                UpdateRenameText(entry.Text);
            // Cleared even when the sender is not an Entry.
            selectedMoreMenu = null;
        }

        /// <summary>
        /// Entry that last lost focus during a rename, held until a tap or menu click commits it.
        /// UpdateRenameText clears it.
        /// </summary>
        CustomBookmarkEditEntry? currentRenameEntry = null;
        private void CustomizedEntry_Unfocused(object? sender, Microsoft.Maui.Controls.FocusEventArgs e)
        {
            // The cast gives null for any other sender, which leaves nothing to commit.
            currentRenameEntry = sender as CustomBookmarkEditEntry;
        }
        /// <summary>
        /// Opens the edit menu next to the clicked more button. First it commits any pending
        /// rename, because UpdateRenameText uses selectedCutomBookmarkIndex, which still names the
        /// previous row at that point. Only after that does AssignSelectedCustomIndex switch to the
        /// clicked row. Changing this order would write the old row's text into the new row's
        /// bookmark.
        /// </summary>
        private void EditOption_Clicked(object? sender, EventArgs e)
        {
            // Removes any menu already open, restoring the previous more button's normal
            // background.
            RemoveEditMenu();
            if (currentRenameEntry != null)
            {
                this.UpdateRenameText(currentRenameEntry.Text);
            }
            // Hides a rename box still open on the previous selection, even when no entry lost
            // focus.
            CloseRenameEntry();
            // All layout pieces must exist, and the sender must be a Button to supply the row
            // position and BindingContext.
            if (editMenu != null && outlineContainer != null && customBookmarkListView != null && tabViewContainer != null &&
                sender is Button editButton)
            {
                // Calculate X-coordinate
                double xPosition = outlineContainer.X + (editButton.X - editMenu.WidthRequest) + 12;

                // Calculate Y-coordinate
                double yPosition = tabViewContainer.Y + customBookmarkListView.Y;

                // Added before its position is set. Its presence in Children is what
                // RemoveEditMenu checks later.
                this.Children.Add(editMenu);
                // The offset is refreshed here because a scroll may not have raised
                // ScrollStateChanged since the last read.
                if (this.customBookmarkListViewVisualContainer != null && this.customBookmarkListViewVisualContainer.ScrollRows != null)
                    customBookmarkListViewScrollY = (int)this.customBookmarkListViewVisualContainer.ScrollRows.ScrollBar.Value;
                // Points selectedCutomBookmarkIndex at the clicked row. Rename and delete act on
                // that index.
                AssignSelectedCustomIndex(editButton.BindingContext);
                // Adds the clicked row's grid height once for each row up to and including the
                // selected index, so the offset is (index + 1) times that height. For example,
                // index 2 with 40-high rows and a base of 100 gives 220.
                for (int i = 0; i <= selectedCutomBookmarkIndex; i++)
                {
                    if (editButton.Parent is Grid tabgrid)
                        yPosition += tabgrid.Height;
                }
                // Scrolling moves rows up, so the offset is subtracted. With a scroll of 30, the
                // 220 above becomes 190.
                yPosition -= customBookmarkListViewScrollY;
                // If the menu plus the 48 gap would pass the bottom of the view, it is pinned to
                // the bottom instead. For example, with a height of 300 and 190 + 96 + 48 = 334,
                // the top becomes 300 - 96 = 204. With a height of 800 it becomes 190 + 48 = 238.
                if (yPosition + this.editMenu.HeightRequest + 48 > this.Height)
                {
                    yPosition = this.Height - this.editMenu.HeightRequest;
                }
                else
                {
                    yPosition += 48;
                }
                // Uses the X worked out above, which is the panel's X plus the button's X minus
                // the 133 menu width, plus 12. For example, 0 + 300 - 133 + 12 = 179.
                AbsoluteLayout.SetLayoutBounds(editMenu, new Rect(xPosition, yPosition, editMenu.WidthRequest, editMenu.HeightRequest));
            }

            // A second click on the highlighted button closes the menu that was just added; any
            // other button becomes the new highlight.
            if (sender is MaterialIconButton moreButton)
            {
                // RemoveEditMenu restores this button's normal background because it is still
                // selectedMoreMenu at that moment.
                if (selectedMoreMenu == moreButton)
                {
                    RemoveEditMenu();
                    selectedMoreMenu = null;
                }
                else
                {
                    selectedMoreMenu = moreButton;
                    moreButton.NormalBackgroundColor = BookmarkMoreIconPressedBackgroundColor;
                }
            }
        }

        /// <summary>
        /// Method used to remove edit menu from the view
        /// </summary>
        private void RemoveEditMenu()
        {
            // Acts only while the menu is attached, restoring the highlighted more button before
            // taking the menu out of Children.
            if (editMenu != null && editMenu.Parent != null)
            {
                if (((SfListView?)editMenu?.Content)?.ItemTemplate is DataTemplate dataTemplate)
                {
                    if ((((ViewCell)(dataTemplate.CreateContent())).View as HorizontalStackLayout) is HorizontalStackLayout stackLayout)
                    {
                        stackLayout.BackgroundColor = Colors.Transparent;
                    }
                }
                // The field is left set, so callers that want the highlight forgotten clear it
                // themselves.
                if(selectedMoreMenu != null)
                {
                    selectedMoreMenu.NormalBackgroundColor = BookmarkMoreIconNormalBackgroundColor;
                }
                // After removal, Parent is null again, which the next call uses to skip all of
                // this.
                this.Children.Remove(editMenu);
            }
        }

        /// <summary>
        /// Finds the clicked row's bookmark in the shared collection and records its position.
        /// IndexOf gives -1 when the bookmark is not there, which later methods treat as no
        /// selection.
        /// </summary>
        private void AssignSelectedCustomIndex(object selectedItem)
        {
            if (customBookmarkListView != null && customBookmarksElements != null && selectedItem is CustomBookmarkBindingContext customBookmark
                && customBookmark.Bookmark != null)
            {
                // The index is into the shared collection. Rename and close index the wrapper list
                // with it too, relying on both lists being in the same order.
                selectedCutomBookmarkIndex = customBookmarksElements.IndexOf(customBookmark.Bookmark);
            }
        }
        #endregion

        #region Create OutlineView

        /// <summary>
        /// Method used to creating list view container with title view
        /// </summary>
        /// <param name="listView"></param>
        /// <returns></returns>
        Grid CreateListViewContainer(Grid listView)
        {
            // Two-row panel grid: the title bar, then the tab container filling the rest.
            var container = new Grid();
            container.Background = OutlineContainerBackgroundColor;
            container.RowSpacing = 0;
            var titleBar = CreateTitleBar();
            // 57 is the 56-high title row plus the 1-high separator from CreateTitleBar.
            container.RowDefinitions.Add(new RowDefinition { Height = 57 });
            container.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            Grid.SetRow(titleBar, 0);
            Grid.SetRow(listView, 1);
            container.Children.Add(titleBar);
            container.Children.Add(listView);
            return container;
        }

        /// <summary>
        /// Method used to creating outline overlay container for desktop and tablet
        /// </summary>
        /// <returns></returns>
		private Grid CreateOverlayContainer()
        {
            // Full-height grid whose star column is the backdrop and whose 350-wide column is
            // where InitializeComponent places the panel.
            Grid gridContainer = new();
            gridContainer.Background = Colors.Transparent;
            gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = 350 });
            gridContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            SemiTransparentBackgroundView semiTransparentBackgroundView = new();

            // Tapping the backdrop closes the panel, the same as the close button.
            semiTransparentBackgroundView.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(delegate ()
                {
                    Close();
                })
            });
            Grid.SetColumn(semiTransparentBackgroundView, 0);

            gridContainer.Children.Add(semiTransparentBackgroundView);
            return gridContainer;
        }

        /// <summary>
        /// Method used to creating outline pane item template
        /// </summary>
        /// <returns></returns>
        ViewCell GetListViewItemTemplate()
        {
            // Builds one outline row: a 48-wide column for the expand button, then the title. The
            // row grid's margin indents it by depth and its padding depends on HasChildren. Style
            // values are read as the row is created.
            var viewCell = new ViewCell();
            var grid = new Grid();
            grid.Background = Colors.Transparent;
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 48 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // The expand button carries separate normal, hover and pressed styling from the
            // expander properties.
            Button arrowButton = new MaterialIconButton()
            {
                FontSize = OutlineExpanderFontSize,
                FontFamily = "MauiMaterialAssets",
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                CornerRadius = (int)OutlineExpanderCornerRadius,
                NormalBackgroundColor = OutlineExpanderBackgroundColor,
                HoverBackgroundColor = OutlineExpanderHoverBackgroundColor,
                PressedBackgroundColor = OutlineExpanderPressedBackgroundColor,
                NormalTextColor = OutlineExpanderIconForegroundColor,
                HoverTextColor = OutlineExpanderHoverIconForegroundColor,
                PressedTextColor = OutlineExpanderPressedIconForegroundColor,
                NormalBorderColor = OutlineExpanderIconBorderColor,
                HoverBorderColor = OutlineExpanderHoverIconBorderColor,
                PressedBorderColor = OutlineExpanderPressedIconBorderColor,
                NormalBorderThickness = OutlineExpanderIconBorderThickness,
                HoverBorderThickness = OutlineExpanderHoverIconBorderThickness,
                PressedBorderThickness = OutlineExpanderPressedIconBorderThickness
            };
            arrowButton.SetAccessibility("Expand", "");
            // Shares the converter that rotates the title bar button, so expand arrows point the
            // right way in right-to-left layouts.
            arrowButton.SetBinding(RotationProperty, new Binding()
            {
                Source = this,
                Path = "FlowDirection",
                Converter = this.flowDirectionToRotationConverter
            });
            // The glyph follows IsExpanded through the shared converter, whose IsRTL flag is also
            // consulted.
            arrowButton.SetBinding(Button.TextProperty, new Binding()
            {
                Path = "IsExpanded",
                Converter = this.outlineElementExpandIconConverter
            });
            // CommandParameter holds the row's own BookmarkPaneBindingContext.
            // ExpandButton_Clicked reads it back to find the row.
            arrowButton.SetBinding(Button.CommandParameterProperty, ".", BindingMode.Default);
            // Rows without children have no expand button; the padding binding handles their
            // alignment.
            arrowButton.SetBinding(Button.IsVisibleProperty, "HasChildren");
            Grid.SetColumn(arrowButton, 0);
            // Expands or collapses this row by editing currentListElements.
            arrowButton.Clicked += ExpandButton_Clicked;

            // Add the expander button to the grid
            grid.Children.Add(arrowButton);

            // Create the title button
            Button bookmarkText = new Button()
            {
                FontSize = OutlineTitleLabelFontSize,
                FontAutoScalingEnabled = false,
                TextColor = OutlineTitleLabelTextColor,
                Background = Colors.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(0, 10, 0, 10),
                InputTransparent = true,
                BorderWidth = 0,
            };
            // Shows the wrapped outline entry's Title. The button is input-transparent so row taps
            // reach the list's ItemTapped.
            bookmarkText.SetBinding(Button.TextProperty, "Title");
            bookmarkText.SetAccessibility("", "");
            // Apply the bindings to the grid
            grid.SetBinding(Grid.MarginProperty, new Binding("LeftMargin", converter: this.outlineElementMarginConverter));
            // Padding comes from HasChildren through its converter, and the margin set just above
            // comes from LeftMargin.
            grid.SetBinding(Grid.PaddingProperty, new Binding("HasChildren", converter: this.outlineElementPaddingConverter));
            Grid.SetColumn(bookmarkText, 1);
            // Add the title button to the grid
            grid.Children.Add(bookmarkText);

            viewCell.View = grid;
            return viewCell;
        }

		/// <summary>
		/// Toggles an outline row. Expanding inserts its children just below it; collapsing removes
		/// the rows that follow while they are indented deeper. IsExpanded flips only after the
		/// list has been edited.
		/// </summary>
		private void ExpandButton_Clicked(object? sender, EventArgs e)
		{
			Button? button = (Button?)sender;
			// The row's context comes from the CommandParameter binding set in the template.
			var parentContext = button?.CommandParameter as BookmarkPaneBindingContext;

			if (button != null && parentContext != null && currentListElements != null)
			{
				// The position just after the clicked row. The row found there, if any, is where
				// inserted children must stop.
				var parentIndex = currentListElements.IndexOf(parentContext) + 1;
				BookmarkPaneBindingContext? nextParent = null;
				// When the clicked row is last, nextParent stays null and children are appended at
				// the end.
				if (parentIndex < currentListElements.Count)
				{
					nextParent = currentListElements[parentIndex];
				}
				// A collapsed row expands; an expanded row goes to the removal branch below.
				if (!parentContext.IsExpanded)
				{
					UpdateItemsOnExpand(parentContext, nextParent);
				}
				else if (parentIndex < currentListElements.Count)
				{
					var bookmark = currentListElements[parentIndex];
					// Removes following rows while they are indented more than the clicked row.
					// For example, with the clicked row at 0 and following margins 12, 24, 12, 0,
					// the first three go and removal stops at the 0 row. Each removal pulls the
					// next row into the same index.
					while (bookmark.LeftMargin > parentContext.LeftMargin && parentIndex < currentListElements.Count)
					{
						currentListElements.Remove(bookmark);
                        // When the last row has just been removed, the index equals Count, the
                        // loop condition fails, and the loop ends.
                        if (parentIndex < currentListElements.Count)
                        {
							bookmark = currentListElements[parentIndex];
						}						
					}
				}
				// Flipping IsExpanded updates the glyph through the converter binding.
				parentContext.IsExpanded = !parentContext.IsExpanded;
			}
		}

		/// <summary>
		/// Inserts the children of parent, in order, just before nextParent, giving each one the
		/// parent's indent plus 12. Children that are already expanded bring their own children
		/// along through recursion. For example, with P followed by Q, where A is expanded with
		/// child A1 and B follows it, the result is P, A, A1, B, Q.
		/// </summary>
		private void UpdateItemsOnExpand(BookmarkPaneBindingContext parent, BookmarkPaneBindingContext? nextParent)
		{
			if (currentListElements != null && parent.Children != null)
			{
				foreach (var item in parent.Children)
				{
					// With no nextParent, each child goes to the end of the list.
					int targetIndex = currentListElements.Count;
					if (nextParent != null)
					{
						// Looked up again for every child, because each insertion moves nextParent
						// one place down.
						targetIndex = currentListElements.IndexOf(nextParent);
					}
					// Depth is stored as the parent's margin plus 12. Collapse compares these
					// values, and the margin converter turns them into indentation.
					item.LeftMargin = parent.LeftMargin + 12;
					// Inserting at nextParent's index keeps the children in their original order,
					// each new one landing after the previous.
					currentListElements.Insert(targetIndex, item);

					// A child that was left expanded when its ancestor collapsed shows its subtree
					// again. Its descendants are still placed before the same nextParent.
					if (item.HasChildren && item.IsExpanded)
					{
						UpdateItemsOnExpand(item, nextParent);
					}
				}
			}
		}

		/// <summary>
		/// Closes the panel and forgets the highlighted more button.
		/// </summary>
		private void CloseButton_Clicked(object? sender, EventArgs e)
        {
            Close();
            selectedMoreMenu = null;
        }
        #endregion



        #region Public Methods


        /// <summary>
        /// Used to clear the selected item when the index is changed in the SfPdfViewer
        /// </summary>
        internal void ClearSelection()
        {
            // Empties the selection of both lists so no row stays highlighted after the viewer
            // moves elsewhere.
            if (this.listView?.SelectedItems != null)
                this.listView.SelectedItems.Clear();
            if (this.customBookmarkListView?.SelectedItems != null)
                this.customBookmarkListView.SelectedItems.Clear();
        }

        /// <summary>
        ///  Animates the collapse (closing) of the sidebar.
        /// </summary>
        internal void Close()
        {
            // Does nothing unless the panel is hosted directly in a SfPdfViewer.
            if (this.Parent is SfPdfViewer pdfViewer)
            {
                // The viewer's outline visibility property becomes false immediately.
                pdfViewer.SetValue(SfPdfViewer.IsOutlineViewVisibleProperty, false);
                // Removing the panel from the viewer is queued, so the panel is still attached
                // when Close returns, including while the tap handlers go on to raise their
                // events. OnParentChanged then closes the menu and rename box.
                DispatcherUtils.Dispatch(this, () =>
                {
                    pdfViewer.Children.Remove(this);
                });
            }
        }

        #endregion

        #region Unloaded Event
        /// <summary>
        /// Method used to clear all resources used in OutlineView
        /// </summary>
        internal void Unload()
        {
            // Restores the list views in both tabs if they were replaced by placeholder labels
            // because the outline was empty. Otherwise the next document would keep showing those
            // labels. It then empties the outline rows and closes the panel.
            if (this.outlineContainer != null && this.listView != null && this.noBookmarksLabel != null &&
                this.currentListElements?.Count == 0)
            {
                // The list view goes back only if a label is there now.
                if (this.tabItems != null && this.tabItems[0].Content != this.listView)
                {
                    this.tabItems[0].Content = this.listView;
                }
                if (this.tabItems != null && this.tabItems[1].Content != this.customBookmarkListView)
                {
                    this.tabItems[1].Content = this.customBookmarkListView;
                }
            }
            // Empties the outline rows but keeps the collection object. The next
            // PopulateInitialBookmarks call replaces it.
            this.currentListElements?.Clear();
            Close();
        }
        #endregion

        #region Theme
 
        /// <summary>
        /// Links every bindable property to its theme resource key with SetDynamicResource, so the
        /// property values follow the active theme dictionary. Controls already built got copied
        /// values, so only controls created later pick up the change.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            this.SetDynamicResource(OutlineHoverColorProperty, "SfPdfViewerNormalContextMenuHoverColor");
            this.SetDynamicResource(OutlineTitleFontSizeProperty, "SfPdfViewerNormalOutlineTitleFontSize");
            this.SetDynamicResource(OutlineTitleTextColorProperty, "SfPdfViewerNormalOutlineTitleTextColor");
            this.SetDynamicResource(OutlineTabViewContainerBackgroundProperty, "SfPdfViewerOutlineTabViewContainerBackgroundColor");
            this.SetDynamicResource(OutlineNoBookMarkTextColorProperty, "SfPdfViewerOutlineNoBookMarkTextColor");
            this.SetDynamicResource(OutlineExpanderFontSizeProperty, "SfPdfViewerNormalOutlineExpanderFontSize");
            this.SetDynamicResource(OutlineExpanderCornerRadiusProperty, "SfPdfViewerNormalOutlineExpanderCornerRadius");
            this.SetDynamicResource(OutlineExpanderBackgroundColorProperty, "SfPdfViewerNormalOutlineExpanderBackgroundColor");
            this.SetDynamicResource(OutlineExpanderHoverBackgroundColorProperty, "SfPdfViewerHoverOutlineExpanderBackgroundColor");
            this.SetDynamicResource(OutlineExpanderPressedBackgroundColorProperty, "SfPdfViewerPressedOutlineExpanderBackgroundColor");
            this.SetDynamicResource(OutlineExpanderIconBorderColorProperty, "SfPdfViewerNormalOutlineExpanderButtonIconBorderColor");
            this.SetDynamicResource(OutlineExpanderHoverIconBorderColorProperty, "SfPdfViewerHoverOutlineExpanderButtonIconBorderColor");
            this.SetDynamicResource(OutlineExpanderPressedIconBorderColorProperty, "SfPdfViewerPressedOutlineExpanderButtonIconBorderColor");
            this.SetDynamicResource(OutlineExpanderIconBorderThicknessProperty, "SfPdfViewerNormalOutlineExpanderButtonIconBorderThickness");
            this.SetDynamicResource(OutlineExpanderHoverIconBorderThicknessProperty, "SfPdfViewerHoverOutlineExpanderButtonIconBorderThickness");
            this.SetDynamicResource(OutlineExpanderPressedIconBorderThicknessProperty, "SfPdfViewerPressedOutlineExpanderButtonIconBorderThickness");
            this.SetDynamicResource(OutlineExpanderIconForegroundColorProperty, "SfPdfViewerNormalOutlineExpanderButtonIconForegroundColor");
            this.SetDynamicResource(OutlineExpanderHoverIconForegroundColorProperty, "SfPdfViewerHoverOutlineExpanderButtonIconForegroundColor");
            this.SetDynamicResource(OutlineExpanderPressedIconForegroundColorProperty, "SfPdfViewerPressedOutlineExpanderButtonIconForegroundColor");
            this.SetDynamicResource(OutlineSeparatorBackgroundColorProperty, "SfPdfViewerNormalOutlineSeparatorBackgroundColor");
            this.SetDynamicResource(OutlineContainerBackgroundColorProperty, "SfPdfViewerNormalOutlineContainerBackgroundColor");
            this.SetDynamicResource(OutlineTitleLabelFontSizeProperty, "SfPdfViewerNormalOutlineTitleLabelFontSize");
            this.SetDynamicResource(OutlineTitleLabelTextColorProperty, "SfPdfViewerNormalOutlineTitleLabelTextColor");
            this.SetDynamicResource(OutlineCloseButtonBackgroundColorProperty, "SfPdfViewerNormalOutlineCloseButtonBackgroundColor");
            this.SetDynamicResource(OutlineCloseButtonHoverBackgroundColorProperty, "SfPdfViewerHoverOutlineCloseButtonBackgroundColor");
            this.SetDynamicResource(OutlineCloseButtonPressedBackgroundColorProperty, "SfPdfViewerPressedOutlineCloseButtonBackgroundColor");
            this.SetDynamicResource(OutlineCloseButtonFontSizeProperty, "SfPdfViewerNormalOutlineCloseButtonFontSize");
            this.SetDynamicResource(OutlineCloseButtonIconBorderColorProperty, "SfPdfViewerNormalOutlineCloseButtonIconBorderColor");
            this.SetDynamicResource(OutlineCloseButtonHoverIconBorderColorProperty, "SfPdfViewerHoverOutlineCloseButtonIconBorderColor");
            this.SetDynamicResource(OutlineCloseButtonPressedIconBorderColorProperty, "SfPdfViewerPressedOutlineCloseButtonIconBorderColor");
            this.SetDynamicResource(OutlineCloseButtonIconBorderThicknessProperty, "SfPdfViewerNormalOutlineCloseButtonIconBorderThickness");
            this.SetDynamicResource(OutlineCloseButtonHoverIconBorderThicknessProperty, "SfPdfViewerHoverOutlineCloseButtonIconBorderThickness");
            this.SetDynamicResource(OutlineCloseButtonPressedIconBorderThicknessProperty, "SfPdfViewerPressedOutlineCloseButtonIconBorderThickness");
            this.SetDynamicResource(OutlineCloseButtonIconForegroundColorProperty, "SfPdfViewerNormalOutlineCloseButtonIconForegroundColor");
            this.SetDynamicResource(OutlineCloseButtonHoverIconForegroundColorProperty, "SfPdfViewerHoverOutlineCloseButtonIconForegroundColor");
            this.SetDynamicResource(OutlineCloseButtonPressedIconForegroundColorProperty, "SfPdfViewerPressedOutlineCloseButtonIconForegroundColor");
            this.SetDynamicResource(BookmarkMoreIconNormalBackgroundColorProperty, "SfPdfViewerNormalBookmarkMoreIconBackgroundColor");
            this.SetDynamicResource(BookmarkMoreIconHoverBackgroundColorProperty, "SfPdfViewerHoverBookmarkMoreIconBackgroundColor");
            this.SetDynamicResource(BookmarkMoreIconPressedBackgroundColorProperty, "SfPdfViewerPressedBookmarkMoreIconBackgroundColor");
            this.SetDynamicResource(BookmarkMoreIconNormalForegroundColorProperty, "SfPdfViewerNormalBookmarkMoreIconForegroundColor");
            this.SetDynamicResource(BookmarkMoreIconHoverForegroundColorProperty, "SfPdfViewerHoverBookmarkMoreIconForegroundColor");
            this.SetDynamicResource(BookmarkMoreIconPressedForegroundColorProperty, "SfPdfViewerPressedBookmarkMoreIconForegroundColor");
            this.SetDynamicResource(BookmarkEditMenuItemBackgroundColorProperty, "SfPdfViewerNormalBookmarkEditMenuItemBackgroundColor");
            this.SetDynamicResource(BookmarkEditMenuItemIconColorProperty, "SfPdfViewerNormalBookmarkEditMenuItemIconColor");
            this.SetDynamicResource(OutlineEditMenuItemHoverBackgroundColorProperty, "SfPdfViewerNormalOutlineMenuItemHoverBackgroundColor");
			this.SetDynamicResource(BookmarkButtonDisableBackgroundColorProperty, "SfPdfViewerDisableBookmarkButtonBackgroundColor");
			this.SetDynamicResource(BookmarkButtonDisableForegroundColorProperty, "SfPdfViewerDisableBookmarkButtonForegroundColor");
			this.SetDynamicResource(BookmarkButtonBackgroundColorProperty, "SfPdfViewerNormalBookmarkButtonBackgroundColor");
			this.SetDynamicResource(BookmarkButtonForegroundColorProperty, "SfPdfViewerNormalBookmarkButtonForegroundColor");
			this.SetDynamicResource(BookmarkEditMenuItemTextColorProperty, "SfPdfViewerNormalBookmarkEditMenuItemTextColor");
            this.SetDynamicResource(OutlineNoOutLineNormalTextColorProperty, "SfPdfViewerOutlineNoOutlineNormalTextColor");
            this.SetDynamicResource(BookmarkRenameCloseIconNormalBackgroundColorProperty, "SfPdfViewerNormalBookmarkRenameCloseIconBackgroundColor");
            this.SetDynamicResource(BookmarkRenameCloseIconHoverBackgroundColorProperty, "SfPdfViewerHoverBookmarkRenameCloseIconBackgroundColor");
            this.SetDynamicResource(BookmarkRenameCloseIconPressedBackgroundColorProperty, "SfPdfViewerPressedBookmarkRenameCloseIconBackgroundColor");
            this.SetDynamicResource(BookmarkRenameCloseIconNormalForegroundColorProperty, "SfPdfViewerNormalBookmarkRenameCloseIconForegroundColor");
            this.SetDynamicResource(BookmarkRenameCloseIconHoverForegroundColorProperty, "SfPdfViewerHoverBookmarkRenameCloseIconForegroundColor");
            this.SetDynamicResource(BookmarkRenameCloseIconPressedForegroundColorProperty, "SfPdfViewerPressedBookmarkRenameCloseIconForegroundColor");
            this.SetDynamicResource(BookmarkTextInputFocusedStrokeColorProperty, "SfPdfViewerBookmarkTextInputFocusedStrokeColor");
		}

		/// <summary>
		/// Registers this view with the theme system under the viewer's theme key. It runs first in
		/// the constructor.
		/// </summary>
		private void ApplyDynamicStyles()
		{
		        ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
		}
 
		public void OnCommonThemeChanged(string oldTheme, string newTheme)
		{
		}
 
        #endregion



        #region Helper Methods

        /// <summary>
        /// Disposes all the resources held by the OutlineView.
        /// </summary>
        internal void DisposeItem()
        {	
            // Detaches the edit menu list's handler and template and drops the reference.
            if (editListItem != null)
            {
                editListItem.Clear();
                editListItem.ItemTapped -= this.EditListItem_ItemTapped;
                editListItem.ItemTemplate = null;
                editListItem = null;
            }
            // The wrapper and row lists are emptied and then nulled, so later calls that guard on
            // null skip them.
            this.currentListElements?.Clear();
            this.currentListElements = null;
            this.currentCustomBookmarBindingList?.Clear();
            this.currentCustomBookmarBindingList = null;
            // This clears the collection shared with the host. Its CollectionChanged handler is
            // still attached, so it runs here with the wrapper list already null, queuing the
            // empty label and updating the button state.
            this.customBookmarksElements?.Clear();
            this.customBookmarksElements = null;

            // Unhooks the bookmark list's tap and scroll handlers and detaches its template and
            // handler.
            if (this.customBookmarkListView != null)
            {
                this.customBookmarkListView.ItemTapped -= this.CustomBookmarkListView_ItemTapped;
                this.customBookmarkListView.ScrollStateChanged -= this.CustomBookmarkListView_ScrollStateChanged;
                this.customBookmarkListView.ItemTemplate = null;
                this.customBookmarkListView.Handler = null;
                this.customBookmarkListView?.Clear();
            }

            // Same release for the outline list, which is then nulled.
            if (this.listView != null)
            {
                this.listView.ItemTapped -= this.SfListView_ItemTapped;
                this.listView.ItemTemplate = null;
                this.listView?.Clear();
                this.listView.Handler = null;
                this.listView = null;
            }

            // Clearing the tab items removes both tab contents. Queued label swaps that run later
            // find tabItems null and skip.
            if (this.tabItems != null)
            {
                this.tabItems.Clear();
                this.tabItems = null;
            }

            // Unhooks the tab change handler, releases the tab view's handler and drops the
            // reference.
            if (this.tabView != null)
            {
                this.tabView.SelectionChanged -= this.TabView_SelectionChanged;
                tabView.Handler = null;
                tabView = null;
            }
            // Empties the tab container last, after the tab view it held has been released.
            this.tabViewContainer?.Clear();
        }

        #endregion
    }
}

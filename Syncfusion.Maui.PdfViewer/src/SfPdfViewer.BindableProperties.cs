using Syncfusion.Maui.Core;
using System.ComponentModel;
#if NET10_0_OR_GREATER
using System.Numerics;
#endif
using Syncfusion.Maui.Core.Internals;
using System.Runtime.CompilerServices;
using Syncfusion.Maui.Themes;
using EventArgs = System.EventArgs;
using System.IO;
using Microsoft.Maui.Storage;
#if !WINDOWS
using Microsoft.Maui.Devices;
#endif
using System;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;

#if MACCATALYST
using UIKit;
#endif

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the SfPdfViewer class
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region Bindable Properties

        /// <summary>Identifies the <see cref="ControlBackgroundColor"/>.</summary>
        public static readonly BindableProperty ControlBackgroundColorProperty = BindableProperty.Create(nameof(ControlBackgroundColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#FFE7E0EC"), BindingMode.OneWay);

#pragma warning disable CS0419
        /// <summary>Identifies the <see cref="ToolbarDesktopBackgroundColor"/>.</summary>
        public static readonly BindableProperty ToolbarDesktopBackgroundColorProperty = BindableProperty.Create(nameof(ToolbarDesktopBackgroundColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#F7F2FB"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="ToolbarDesktopTextColor"/>.</summary>
        public static readonly BindableProperty ToolbarDesktopTextColorProperty = BindableProperty.Create(nameof(ToolbarDesktopTextColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="ToolbarBorderColor"/>.</summary>
        public static readonly BindableProperty ToolbarBorderColorProperty = BindableProperty.Create(nameof(ToolbarBorderColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#CAC4D0"), BindingMode.OneWay);
#pragma warning restore CS0419

        /// <summary>Identifies the <see cref="PrimaryToolbarViewDesktopEntryViewBackgroundColor"/>.</summary>
        public static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewBackgroundColorProperty = BindableProperty.Create(nameof(PrimaryToolbarViewDesktopEntryViewBackgroundColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#F7F2FB"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="PrimaryToolbarViewDesktopEntryViewTextColor"/>.</summary>
        public static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewTextColorProperty = BindableProperty.Create(nameof(PrimaryToolbarViewDesktopEntryViewTextColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb(PrimaryForegroundColor), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="PrimaryToolbarViewDesktopEntryViewFocusedColor"/>.</summary>
        public static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewFocusedColorProperty = BindableProperty.Create(nameof(PrimaryToolbarViewDesktopEntryViewFocusedColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="PrimaryToolbarViewDesktopEntryViewUnFocusedColor"/>.</summary>
        public static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewUnFocusedColorProperty = BindableProperty.Create(nameof(PrimaryToolbarViewDesktopEntryViewUnFocusedColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="PrimaryToolbarViewDesktopSeparatorColor"/>.</summary>
        public static readonly BindableProperty PrimaryToolbarViewDesktopSeparatorColorProperty = BindableProperty.Create(nameof(PrimaryToolbarViewDesktopSeparatorColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#CAC4D0"), BindingMode.OneWay);

#pragma warning disable CS0419
        /// <summary>Identifies the <see cref="StampContextMenuSeparatorColor"/>.</summary>
        public static readonly BindableProperty StampContextMenuSeparatorColorProperty = BindableProperty.Create(nameof(StampContextMenuSeparatorColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#CAC4D0"), BindingMode.OneWay);
#pragma warning restore CS0419

        /// <summary>Identifies the <see cref="PrimaryToolbarViewEntryViewStrokeColor"/>.</summary>
        public static readonly BindableProperty PrimaryToolbarViewEntryViewStrokeColorProperty = BindableProperty.Create(nameof(PrimaryToolbarViewEntryViewStrokeColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="DesktopToolbarStrokeSliderActiveFillColor"/>.</summary>
        public static readonly BindableProperty DesktopToolbarStrokeSliderActiveFillColorProperty = BindableProperty.Create(nameof(DesktopToolbarStrokeSliderActiveFillColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="DesktopToolbarStrokeSliderInActiveFillColor"/>.</summary>
        public static readonly BindableProperty DesktopToolbarStrokeSliderInActiveFillColorProperty = BindableProperty.Create(nameof(DesktopToolbarStrokeSliderInActiveFillColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#1F000000"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="DesktopToolbarStrokeSliderThumbStyleColor"/>.</summary>
        public static readonly BindableProperty DesktopToolbarStrokeSliderThumbStyleColorProperty = BindableProperty.Create(nameof(DesktopToolbarStrokeSliderThumbStyleColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="DesktopToolbarStrokeSliderThumbOverlayStyleColor"/>.</summary>
        public static readonly BindableProperty DesktopToolbarStrokeSliderThumbOverlayStyleColorProperty = BindableProperty.Create(nameof(DesktopToolbarStrokeSliderThumbOverlayStyleColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#DFD8F7"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="DesktopToolbarIconIsPressedColor"/>.</summary>
        public static readonly BindableProperty DesktopToolbarIconIsPressedColorProperty = BindableProperty.Create(nameof(DesktopToolbarIconIsPressedColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 31), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="DesktopToolbarIconIsHoveredColor"/>.</summary>
        public static readonly BindableProperty DesktopToolbarIconIsHoveredColorProperty = BindableProperty.Create(nameof(DesktopToolbarIconIsHoveredColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 20), BindingMode.OneWay);

#pragma warning disable CS0419
        /// <summary>Identifies the <see cref="StampContextMenuBackgroundColor"/>.</summary>
        public static readonly BindableProperty StampContextMenuBackgroundColorProperty = BindableProperty.Create(nameof(StampContextMenuBackgroundColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#EEE8F4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="StampContextMenuIsPressedColor"/>.</summary>
        public static readonly BindableProperty StampContextMenuIsPressedColorProperty = BindableProperty.Create(nameof(StampContextMenuIsPressedColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 31), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="StampContextMenuIsHoveredColor"/>.</summary>
        public static readonly BindableProperty StampContextMenuIsHoveredColorProperty = BindableProperty.Create(nameof(StampContextMenuIsHoveredColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 20), BindingMode.OneWay);
#pragma warning restore CS0419

        /// <summary>Identifies the <see cref="MobileToolbarIconIsPressedColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarIconIsPressedColorProperty = BindableProperty.Create(nameof(MobileToolbarIconIsPressedColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 31), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileToolbarIconIsHoveredColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarIconIsHoveredColorProperty = BindableProperty.Create(nameof(MobileToolbarIconIsHoveredColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 20), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileToolbarBackgroundColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarBackgroundColorProperty = BindableProperty.Create(nameof(MobileToolbarBackgroundColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#F7F2FB"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileSearchBusyIndicatorColor"/>.</summary>
        public static readonly BindableProperty MobileSearchBusyIndicatorColorProperty = BindableProperty.Create(nameof(MobileSearchBusyIndicatorColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileSeparatorColor"/>.</summary>
        public static readonly BindableProperty MobileSeparatorColorProperty = BindableProperty.Create(nameof(MobileSeparatorColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#CAC4D0"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="ToastBackgroundColor"/>.</summary>
        public static readonly BindableProperty ToastBackgroundColorProperty = BindableProperty.Create(nameof(ToastBackgroundColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#313033"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="ToastTextColor"/>.</summary>
        public static readonly BindableProperty ToastTextColorProperty = BindableProperty.Create(nameof(ToastTextColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#F4EFF4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileToolbarTextColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarTextColorProperty = BindableProperty.Create(nameof(MobileToolbarTextColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileToolbarSliderActiveFillColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarSliderActiveFillColorProperty = BindableProperty.Create(nameof(MobileToolbarSliderActiveFillColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileToolbarSliderInActiveFillColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarSliderInActiveFillColorProperty = BindableProperty.Create(nameof(MobileToolbarSliderInActiveFillColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#1F000000"), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="MobileToolbarSliderThumbStyleColor"/>.</summary>
        public static readonly BindableProperty MobileToolbarSliderThumbStyleColorProperty = BindableProperty.Create(nameof(MobileToolbarSliderThumbStyleColor), typeof(Color), typeof(SfPdfViewer), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        public static readonly BindableProperty PageLayoutModeSelectionColorProperty = BindableProperty.Create(nameof(PageLayoutModeSelectionColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(73, 69, 79, 31), BindingMode.OneWay);

        /// <summary>Identifies the <see cref="ScrollableIndicatorColor"/>.</summary>
        public static readonly BindableProperty ScrollableIndicatorColorProperty = BindableProperty.Create(nameof(ScrollableIndicatorColor), typeof(Color), typeof(SfPdfViewer), Color.FromRgba(247, 242, 251, 255), BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="TooltipBackground"/> property
        /// </summary>
        public static readonly BindableProperty TooltipBackgroundProperty = BindableProperty.Create(nameof(TooltipBackground), typeof(Color), typeof(SfPdfViewer), Colors.Black, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="TooltipTextColor"/> property
        /// </summary>
        public static readonly BindableProperty TooltipTextColorProperty = BindableProperty.Create(nameof(TooltipTextColor), typeof(Color), typeof(SfPdfViewer), Colors.White, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="TooltipTextSize"/> property
        /// </summary>
        public static readonly BindableProperty TooltipTextSizeProperty = BindableProperty.Create(nameof(TooltipTextSize), typeof(double), typeof(SfPdfViewer), 12d, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="IsOutlineViewVisible"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsOutlineViewVisibleProperty =
            BindableProperty.Create(nameof(IsOutlineViewVisible), 
                                    typeof(bool), 
                                    typeof(SfPdfViewer), 
                                    false, 
                                    BindingMode.TwoWay, 
                                    propertyChanged: OnIsOutlineViewVisibleChanged);

        /// <summary>
        /// Identifies the <see cref="ShowToolbars"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ShowToolbarsProperty =
            BindableProperty.Create(nameof(ShowToolbars), typeof(bool), typeof(SfPdfViewer), true, BindingMode.TwoWay, propertyChanged: ShowToolbarsPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="MinZoomFactor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty MinZoomFactorProperty =
            BindableProperty.Create(nameof(MinZoomFactor), typeof(double), typeof(SfPdfViewer), 0.25, BindingMode.OneWay, coerceValue: CoerceMinZoom, propertyChanged: OnMinZoomChanged);

        /// <summary>
        /// Identifies the <see cref="MaxZoomFactor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty MaxZoomFactorProperty =
            BindableProperty.Create(nameof(MaxZoomFactor), typeof(double?), typeof(SfPdfViewer), 4.0, BindingMode.OneWay, coerceValue: CoerceMaxZoom, propertyChanged: OnMaxZoomChanged);

        /// <summary>
        /// Identifies the <see cref="ZoomFactor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ZoomFactorProperty =
            BindableProperty.Create(nameof(ZoomFactor), typeof(double), typeof(SfPdfViewer), 1d, BindingMode.OneWay, coerceValue: CoerceZoom, propertyChanged: OnZoomChanged);

        /// <summary>
        /// Identifies the <see cref="PageNumber"/> bindable property.
        /// </summary>
        public static readonly BindableProperty PageNumberProperty =
            BindableProperty.Create(nameof(PageNumber), typeof(int), typeof(SfPdfViewer), 0, BindingMode.OneWay, propertyChanged: OnPageNumberChanged);

        /// <summary>
        /// Identifies the <see cref="PageCount"/> bindable property.
        /// </summary>
        public static readonly BindableProperty PageCountProperty =
            BindableProperty.Create(nameof(PageCount), typeof(int), typeof(SfPdfViewer), 0, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="DocumentSource"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DocumentSourceProperty =
            BindableProperty.Create(nameof(DocumentSource), typeof(object), typeof(SfPdfViewer), null, BindingMode.OneWay, propertyChanged: OnDocumentSourceChanged);

        /// <summary>
        /// Identifies the <see cref="AnnotationMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty AnnotationModeProperty =
                BindableProperty.Create(nameof(AnnotationMode), typeof(AnnotationMode), typeof(SfPdfViewer), Maui.PdfViewer.AnnotationMode.None, BindingMode.OneWay, propertyChanged: OnAnnotationModeChanged);

        /// <summary>
        /// Identifies the <see cref="VerticalOffset"/> bindable property.
        /// </summary>
        public static readonly BindableProperty VerticalOffsetProperty =
                BindableProperty.Create(nameof(VerticalOffset), typeof(double?), typeof(SfPdfViewer), 0d, BindingMode.OneWay);

        /// <summary>
         /// Identifies the <see cref="HorizontalOffset"/> bindable property.
         /// </summary>
        public static readonly BindableProperty HorizontalOffsetProperty =
            BindableProperty.Create(nameof(HorizontalOffset), typeof(double?), typeof(SfPdfViewer), 0d, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="ExtentHeight"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ExtentHeightProperty =
                BindableProperty.Create(nameof(ExtentHeight), typeof(double), typeof(SfPdfViewer), 0d, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="ExtentWidth"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ExtentWidthProperty =
                BindableProperty.Create(nameof(ExtentWidth), typeof(double), typeof(SfPdfViewer), 0d, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="ShowScrollHead"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ShowScrollHeadProperty =
                BindableProperty.Create(nameof(ShowScrollHead), typeof(bool), typeof(SfPdfViewer), true, BindingMode.OneWay, propertyChanged: OnShowScrollHeadPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="EnableDocumentLinkNavigation"/> bindable property.
        /// </summary>
        public static readonly BindableProperty EnableDocumentLinkNavigationProperty =
            BindableProperty.Create(nameof(EnableDocumentLinkNavigation), typeof(bool), typeof(SfPdfViewer), true, BindingMode.OneWay, propertyChanged: OnEnableDocumentLinkAnnotationPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="EnableHyperlinkNavigation"/> bindable property.
        /// </summary>
        public static readonly BindableProperty EnableHyperlinkNavigationProperty =
                    BindableProperty.Create(nameof(EnableHyperlinkNavigation), typeof(bool), typeof(SfPdfViewer), true, BindingMode.OneWay, propertyChanged: OnEnableHyperlinkNavigationPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="TextSearchSettings"/> bindable property.
        /// </summary>
        public static readonly BindableProperty TextSearchSettingsProperty =
                    BindableProperty.Create(nameof(TextSearchSettings), typeof(TextSearchSettings), typeof(SfPdfViewer), new TextSearchSettings(), BindingMode.OneWay);

        public static readonly BindableProperty TextSelectionSettingsProperty =
                    BindableProperty.Create(nameof(TextSelectionSettings), typeof(TextSelectionSettings), typeof(SfPdfViewer), new TextSelectionSettings(), BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="EnableTextSelection"/> bindable property.
        /// </summary>
        public static readonly BindableProperty EnableTextSelectionProperty =
            BindableProperty.Create(nameof(EnableTextSelection), typeof(bool), typeof(SfPdfViewer), true, BindingMode.OneWay, propertyChanged: OnEnableTextSelectionPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="PageLayoutMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty PageLayoutModeProperty =
                BindableProperty.Create(nameof(PageLayoutMode), typeof(PageLayoutMode), typeof(SfPdfViewer), Maui.PdfViewer.PageLayoutMode.Continuous, BindingMode.OneWay, propertyChanged: OnPageLayoutModeChanged);

        /// <summary>
        /// IIdentifies the <see cref="ZoomMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ZoomModeProperty =
                BindableProperty.Create(nameof(ZoomMode), typeof(ZoomMode), typeof(SfPdfViewer), Maui.PdfViewer.ZoomMode.Default, BindingMode.OneWay, propertyChanged: OnZoomModeChanged);
        #endregion
    }
}

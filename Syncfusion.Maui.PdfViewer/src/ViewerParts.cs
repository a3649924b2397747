using System.Collections.ObjectModel;
using System.Globalization;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The scroll head: a tab at the right edge that shows the current page number and follows the vertical
    /// scroll position (ScrollYProportion between 0 and 1).
    /// </summary>
    internal class ScrollHeadView : Border
    {
        private readonly Label label;
        private readonly SfPdfViewer pdfViewer;
        private bool canShow = true;

        internal ScrollHeadView(PageLayoutMode pageLayoutMode, SfPdfViewer pdfViewer)
        {
            this.pdfViewer = pdfViewer;
            PageLayoutMode = pageLayoutMode;
            label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = 14, TextColor = Colors.White };
            Content = label;
            BackgroundColor = Color.FromArgb("#FF49454F");
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20, 0, 20, 0) };
            HeightRequest = 32;
            WidthRequest = 48;
            HorizontalOptions = LayoutOptions.End;
            VerticalOptions = LayoutOptions.Start;
            InputTransparent = true;
        }

        internal PageLayoutMode PageLayoutMode { get; }

        internal SfInteractiveScrollViewExt AttachedScrollView { get; set; }

        internal View AttachedView { get; set; }

        internal SfPdfViewer AttachedPdfViewerPageView { get; set; }

        /// <summary>Shows the given property of <paramref name="source"/> (the page number) as the label text.</summary>
        internal void BindTextContent(string propertyName, object source) => label.SetBinding(Label.TextProperty, new Binding(propertyName, source: source));

        /// <summary>Allows or forbids showing the head (the viewer's ShowScrollHead).</summary>
        internal void CanShow(bool value)
        {
            canShow = value;
            IsVisible = value && pdfViewer?.PageCount > 0;
        }

        /// <summary>Moves the head to the given share (0 to 1) of the height it can travel.</summary>
        internal void TranslateYTo(double proportion)
        {
            IsVisible = canShow && pdfViewer?.PageCount > 0;
            double travel = Math.Max(0, (Parent as VisualElement)?.Height - Height ?? 0);
            TranslationY = Math.Clamp(proportion, 0, 1) * travel;
        }

        /// <summary>Keeps the head at the right edge of the single page view.</summary>
        internal void ChangeScrollHeadX()
        {
            double parentWidth = (Parent as VisualElement)?.Width ?? 0;
            double viewWidth = AttachedView?.Width ?? parentWidth;
            TranslationX = viewWidth > 0 && parentWidth > viewWidth ? -(parentWidth - viewWidth) / 2 : 0;
        }
    }

    /// <summary>Converts a zoom factor to the percentage the zoom box shows ("125%"), and back.</summary>
    internal class ZoomFactorPercentageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is double zoom ? Math.Round(zoom * 100).ToString(CultureInfo.InvariantCulture) + "%" : string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => value is string text && double.TryParse(text.TrimEnd('%'), NumberStyles.Float, CultureInfo.InvariantCulture, out double percent) ? percent / 100 : 1d;
    }

    /// <summary>A toolbar icon with a drop-down arrow.</summary>
    internal class ToolbarIconWithDropDown : HorizontalStackLayout
    {
        internal ToolbarIconWithDropDown(string icon)
        {
            Icon = new Label { Text = icon, FontFamily = "MauiMaterialAssets", FontSize = 24, VerticalTextAlignment = TextAlignment.Center };
            DropDown = new Label { Text = "\u25BE", FontSize = 12, VerticalTextAlignment = TextAlignment.Center };
            Children.Add(Icon);
            Children.Add(DropDown);
        }

        internal Label Icon { get; }

        internal Label DropDown { get; }
    }

    /// <summary>A drop-down showing a text (the zoom percentage or a font size) instead of an icon.</summary>
    internal class ToolbarIconWithDropdownforZoomPercentage : HorizontalStackLayout
    {
        internal ToolbarIconWithDropdownforZoomPercentage(string text, bool isFontSize = false)
        {
            IsFontSize = isFontSize;
            TextLabel = new Label { Text = text, FontSize = 14, VerticalTextAlignment = TextAlignment.Center, MinimumWidthRequest = 48 };
            Children.Add(TextLabel);
            Children.Add(new Label { Text = "\u25BE", FontSize = 12, VerticalTextAlignment = TextAlignment.Center });
        }

        internal Label TextLabel { get; }

        internal bool IsFontSize { get; }
    }

    /// <summary>A panel that shows a list of choices (thickness values, file operations) next to a toolbar.</summary>
    internal abstract class ChoicePanel : Border
    {
        protected readonly SfPdfViewer pdfViewer;
        private readonly VerticalStackLayout list = new() { Spacing = 4, Padding = new Thickness(8) };

        protected ChoicePanel(SfPdfViewer pdfViewer)
        {
            this.pdfViewer = pdfViewer;
            Content = list;
            BackgroundColor = Colors.White;
            Stroke = Color.FromArgb("#FFCAC4D0");
            HorizontalOptions = LayoutOptions.Start;
            VerticalOptions = LayoutOptions.Start;
            IsVisible = false;
        }

        protected void AddChoice(string text, Action action)
        {
            var label = new Label { Text = text, Padding = new Thickness(12, 8) };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                action();
                IsVisible = false;
            };
            label.GestureRecognizers.Add(tap);
            list.Children.Add(label);
        }

        internal void DisposeItem()
        {
            foreach (var child in list.Children.OfType<View>())
                child.GestureRecognizers.Clear();
            list.Children.Clear();
        }
    }

    /// <summary>Border thickness choices for the selected shape or ink annotation.</summary>
    internal class ThicknessPalette : ChoicePanel
    {
        internal ThicknessPalette(SfPdfViewer pdfViewer) : base(pdfViewer)
        {
            foreach (int thickness in new[] { 1, 2, 4, 6, 8, 10, 12 })
                AddChoice(thickness.ToString(CultureInfo.InvariantCulture) + " pt", () => ApplyThickness(thickness));
        }

        private void ApplyThickness(float thickness)
        {
            switch (pdfViewer.SelectedAnnotation)
            {
                case ShapeAnnotation shape: shape.BorderWidth = thickness; break;
                case InkAnnotation ink: ink.BorderWidth = thickness; break;
                case FreeTextAnnotation freeText: freeText.BorderWidth = thickness; break;
            }
        }
    }

    /// <summary>File operations of the desktop toolbar: save a copy and print.</summary>
    internal class FileOperationListView : ChoicePanel
    {
        internal FileOperationListView(SfPdfViewer pdfViewer) : base(pdfViewer)
        {
            AddChoice(SfPdfViewerResources.GetLocalizedString("Print") is { Length: > 0 } print ? print : "Print", () => this.pdfViewer.PrintDocument());
        }
    }
}

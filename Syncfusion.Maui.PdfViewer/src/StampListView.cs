/*
 * A rounded, shadowed popup that lists standard stamp choices for the PDF viewer and turns a tap
 * into the viewer's stamp annotation mode. The constructor builds a one-column SfListView bound to
 * StampsData.StandardStampItems, drawing each row as a bordered bold label whose size and colors
 * come from the item. Tapping an item that has label text sets AnnotationMode.Stamp, records the
 * chosen StampType and shows a toast; every tap then hides this popup and the desktop stamp
 * options layout. The colors are bindable properties tied to theme resources, and DisposeItem
 * releases the list, the data and the viewer reference.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StampListView : Border, IThemeElement
    {
        /// <summary>
        /// Set to null by DisposeItem, so the handlers below check it before use.
        /// </summary>
        private SfListView? standardStampListView;
        /// <summary>
        /// Set by the tap handler from the tapped item's label text.
        /// </summary>
        internal StampType StampType { get; set; }
        internal StampsData? StampsData { get; set; }
        internal bool IsAddedInView { get; set; }
        private SfPdfViewer? pdfViewer { get; set; }
        /// <summary>
        /// These defaults apply until OnControlThemeChanged links each property to a theme resource
        /// key.
        /// </summary>
        private static readonly BindableProperty StampListViewBackgroundColorProperty = BindableProperty.Create(nameof(StampListViewBackgroundColor), typeof(Color), typeof(StampListView), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);
        private static readonly BindableProperty StampListViewMouseHoverColorProperty = BindableProperty.Create(nameof(StampListViewMouseHoverColor), typeof(Color), typeof(StampListView), Color.FromArgb("#141C1B1F"), BindingMode.TwoWay);
        private static readonly BindableProperty StampListViewPressedColorProperty = BindableProperty.Create(nameof(StampListViewPressedColor), typeof(Color), typeof(StampListView), Color.FromArgb("#261C1B1E"), BindingMode.TwoWay);

        public StampListView(SfPdfViewer pdfViewer)
        {
            // Runs before the background color is read below, so that read sees any theme value
            // already applied.
            ApplyDynamicStyles();
            StampsData = new StampsData();
            this.pdfViewer = pdfViewer;
            // The list view becomes this border's Content and inherits this context, so its
            // "StandardStampItems" binding resolves against StampsData.
            BindingContext = StampsData;
            // Hidden until shown from elsewhere; the tap handler hides it again.
            this.IsVisible = false;
            this.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4) };
            // This copies the current value once; it is not a binding, so a later theme change
            // does not update it here.
            this.BackgroundColor = StampListViewBackgroundColor;
            this.PropertyChanged += StandardStampMenu_PropertyChanged;
            this.Stroke = Color.FromArgb("#33000000");
            // With ItemSize 40, a height of 400 fits about 400 / 40 = 10 rows before scrolling.
            this.HeightRequest = 400;
            this.WidthRequest = 286;
            this.Shadow = new Shadow()
            {
                Brush = Brush.Black,
                Offset = new Point(0, 0),
                Radius = 4,
                Opacity = 0.3f,
            };
            standardStampListView = new SfListView
            {
                ItemSize = 40,
                BackgroundColor = StampListViewBackgroundColor,
            };
            standardStampListView.SetBinding(SfListView.ItemsSourceProperty, "StandardStampItems");
            standardStampListView.ItemTapped += StandardStampsListView_ItemTapped;
            // SpanCount 1 lays the stamps out in a single column.
            standardStampListView.ItemsLayout = new GridLayout() { SpanCount = 1 };
            standardStampListView.ItemTemplate = new DataTemplate(() =>
            {
                Border border = new Border()
                {
                    StrokeThickness = 2,
                    HorizontalOptions = LayoutOptions.Start,
                };
                // The row border's stroke, size and background are all bound to properties of each
                // stamp item.
                border.SetBinding(Border.StrokeProperty, "BorderColor");
                border.SetBinding(Border.HeightRequestProperty, "BorderHeight");
                border.SetBinding(Border.WidthRequestProperty, "BorderWidth");
                border.SetBinding(Border.BackgroundProperty, "BorderBackground");

                Label label = new Label
                {
                    CharacterSpacing = 0.1,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAutoScalingEnabled = false,
                    FontAttributes = FontAttributes.Bold,
                };
                label.SetBinding(Label.TextProperty, "LabelText");
                label.SetBinding(Label.TextColorProperty, "LabelTextColor");
                border.Content = label;
                // Each row is padded 10 on the left and right and 4 on top.
                return new ViewCell
                {
                    View = new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.Start,
                        Padding = new Thickness(10, 4, 10, 0),
                        Spacing = 0,
                        Children =
                        {
                            border,
                        }
                    }
                };
            });
            this.Content = standardStampListView;
        }

        private void StandardStampsListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            // After DisposeItem the viewer reference is null, so taps are ignored.
            if (pdfViewer == null)
            {
                return;
            }
            if (e.DataItem is StandardStamps standardStamps)
            {
                // Only items with label text change the mode; any tap still closes the popup
                // below.
                if (standardStamps.LabelText is not null)
                {
                    pdfViewer.AnnotationMode = AnnotationMode.Stamp;
                    // The label text is the key that GetStampType maps to the stamp kind used when
                    // the stamp is placed.
                    this.StampType = standardStamps.GetStampType(standardStamps.LabelText);
                    // Falls back to English text when the localized resource lookup returns null.
                    pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStampToastMessage") ?? "Tap to add the Stamp", LayoutOptions.Center);
                }
            }
            this.IsVisible = false;
            if (pdfViewer.StampMoreOptionLayoutViewDesktop != null && pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible)
            {
                pdfViewer.StampMoreOptionLayoutViewDesktop.IsVisible = false;
            }
        }

        private void StandardStampMenu_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && standardStampListView is not null)
            {
                // Clearing the selection on each show or hide keeps the last tapped row from
                // appearing selected when the popup opens again.
                standardStampListView.SelectedItem = null;
            }
        }


        internal Color StampListViewBackgroundColor
        {
            get { return (Color)GetValue(StampListViewBackgroundColorProperty); }
            set { SetValue(StampListViewBackgroundColorProperty, value); }
        }

        internal Color StampListViewMouseHoverColor
        {
            get
            {
                return (Color)GetValue(StampListViewMouseHoverColorProperty);
            }
            set
            {
                SetValue(StampListViewMouseHoverColorProperty, value);
            }
        }

        internal Color StampListViewPressedColor
        {
            get
            {
                return (Color)GetValue(StampListViewPressedColorProperty);
            }
            set
            {
                SetValue(StampListViewPressedColorProperty, value);
            }
        }

        private void ApplyDynamicStyles()
        {
            // Registers this element with the theme system under the "SfPdfViewerTheme" key.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }


        /// <inheritdoc/>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // SetDynamicResource links each property to its resource key, so later resource
            // changes update the color without another call.
            this.SetDynamicResource(StampListViewBackgroundColorProperty, "SfPdfViewerStampListViewBackgroundColor");
            this.SetDynamicResource(StampListViewMouseHoverColorProperty, "SfPdfViewerStampListViewMouseHoverColor");
            this.SetDynamicResource(StampListViewPressedColorProperty, "SfPdfViewerStampListViewPressedColor");
        }

        /// <inheritdoc/>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Detaches the tap handler before clearing items and dropping references; after this, tap
        /// and property handlers find null fields and do nothing.
        /// </summary>
        internal void DisposeItem()
        {
            if (standardStampListView != null)
            {
                standardStampListView.ItemTapped -= StandardStampsListView_ItemTapped;
                standardStampListView.Children.Clear();
                standardStampListView.ItemsSource = null;
                standardStampListView = null;
            }
            this.StampsData = null;
            this.pdfViewer = null;
        }
    }
}

namespace IxroTra.Modules.Signatures.Views {
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Shimmer;

    public partial class SignatureTaskListPage : global::IxroTra.MVVM.Views.Base.BasePage {
        private sealed class ShimmerItemTemplate {
            internal object LoadDataTemplate() {
                Grid itemGrid = new Grid() {
                    RowDefinitions = { new RowDefinition(new GridLength(65d)) },
                    Margin = new Thickness(0, 0, 0, 4)
                };

                SfShimmer shimmer = new SfShimmer();
                Grid.SetRow(shimmer, 0);
                shimmer.SetValue(SfShimmer.FillProperty, GetResource("SkeletonBackgroundColor"));
                shimmer.BackgroundColor = Colors.White;

                Grid contentGrid = new Grid() {
                    RowDefinitions = {
                        new RowDefinition(new GridLength(20d)),
                        new RowDefinition(new GridLength(20d))
                    },
                    Margin = new Thickness(16, 3, 16, 0),
                    ColumnDefinitions = {
                        new ColumnDefinition(new GridLength(3d)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(3d))
                    },
                    BackgroundColor = Colors.White,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 15
                };

                contentGrid.Children.Add(CreateBar(1, 1, 1));
                contentGrid.Children.Add(CreateBar(1, 3, 1));
                contentGrid.Children.Add(CreateBar(0, 1, 2));

                shimmer.CustomView = contentGrid;
                itemGrid.Children.Add(shimmer);

                ViewCell cell = new ViewCell();
                cell.View = itemGrid;
                return cell;
            }

            private static ShimmerView CreateBar(int row, int column, int columnSpan) {
                ShimmerView bar = new ShimmerView() {
                    HeightRequest = 15,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow(bar, row);
                Grid.SetColumn(bar, column);
                if (columnSpan > 1)
                    Grid.SetColumnSpan(bar, columnSpan);
                bar.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecSteel"));
                return bar;
            }

            private static object GetResource(string key) {
                object value = null;
                Application.Current?.Resources.TryGetValue(key, out value);
                return value;
            }
        }
    }
}

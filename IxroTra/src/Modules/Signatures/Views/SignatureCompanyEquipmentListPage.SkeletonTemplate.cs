/*
 * Builds a placeholder row for the equipment list: a 65-unit row holding a shimmer whose custom
 * view is a white grid with a title bar over two shorter bars. The row is wrapped in a ViewCell.
 * Colors come from resources looked up first on the owner element, then on the application, and
 * are null when neither has the key.
 */
#nullable disable
namespace IxroTra.Modules.Signatures.Views {
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Shimmer;
    using IxroTra.MVVM.Views.Base;

    public partial class SignatureCompanyEquipmentListPage : IxroTra.MVVM.Views.Base.BasePage {

        private sealed class SkeletonItemTemplate {

            /// <summary>
            /// The element whose resources are searched first; it may be null, in which case only
            /// application resources are consulted.
            /// </summary>
            private readonly VisualElement owner;

            public SkeletonItemTemplate(VisualElement owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Each call builds a new element tree and returns it as a ViewCell, so no views are
            /// shared between rows.
            /// </summary>
            internal object LoadDataTemplate() {
                var rowGrid = new Grid {
                    RowDefinitions = new RowDefinitionCollection {
                        new RowDefinition(new GridLength(65))
                    },
                    Margin = new Thickness(0, 0, 0, 4)
                };

                var shimmer = new SfShimmer();
                shimmer.SetValue(Grid.RowProperty, 0);
                // If "SkeletonBackgroundColor" is not found, null is assigned as the fill.
                shimmer.SetValue(SfShimmer.FillProperty, FindResource("SkeletonBackgroundColor"));
                shimmer.BackgroundColor = Colors.White;

                // The 3-unit edge columns frame star columns in a 0.2:0.6:0.2 ratio; with 300
                // units of star space they get 60, 180 and 60.
                var contentGrid = new Grid {
                    RowDefinitions = new RowDefinitionCollection {
                        new RowDefinition(new GridLength(20)),
                        new RowDefinition(new GridLength(20))
                    },
                    Margin = new Thickness(16, 3, 16, 0),
                    ColumnDefinitions = new ColumnDefinitionCollection {
                        new ColumnDefinition(new GridLength(3)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(3))
                    },
                    BackgroundColor = Colors.White,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 15
                };

                // This bar sits in the second row under the first star column, and the right bar
                // sits under the third, which leaves the wide middle column empty.
                var leftBar = new SfShimmer();
                leftBar.SetValue(Grid.RowProperty, 1);
                leftBar.SetValue(Grid.ColumnProperty, 1);
                leftBar.HeightRequest = 15;
                leftBar.VerticalOptions = LayoutOptions.CenterAndExpand;
                leftBar.HorizontalOptions = LayoutOptions.Fill;
                leftBar.SetValue(VisualElement.BackgroundColorProperty, FindResource("VcsSteel"));
                contentGrid.Children.Add(leftBar);

                var rightBar = new ShimmerView();
                rightBar.SetValue(Grid.RowProperty, 1);
                rightBar.SetValue(Grid.ColumnProperty, 3);
                rightBar.HeightRequest = 15;
                rightBar.HorizontalOptions = LayoutOptions.Fill;
                rightBar.VerticalOptions = LayoutOptions.CenterAndExpand;
                rightBar.SetValue(VisualElement.BackgroundColorProperty, FindResource("VcsSteel"));
                contentGrid.Children.Add(rightBar);

                // Spanning columns 1 and 2, the title bar covers 0.8 of the star width in the
                // first row.
                var titleBar = new ShimmerView();
                titleBar.SetValue(Grid.RowProperty, 0);
                titleBar.SetValue(Grid.ColumnProperty, 1);
                titleBar.SetValue(Grid.ColumnSpanProperty, 2);
                titleBar.HeightRequest = 15;
                titleBar.HorizontalOptions = LayoutOptions.Fill;
                titleBar.VerticalOptions = LayoutOptions.CenterAndExpand;
                titleBar.SetValue(VisualElement.BackgroundColorProperty, FindResource("VcsSteel"));
                contentGrid.Children.Add(titleBar);

                // The content grid is drawn through the shimmer's custom view, so only the shimmer
                // is added to the row grid.
                shimmer.CustomView = contentGrid;
                rowGrid.Children.Add(shimmer);

                return new ViewCell {
                    View = rowGrid
                };
            }

            /// <summary>
            /// The owner's resources are checked before the application's, so a key defined on the
            /// owner wins over one with the same name at application level.
            /// </summary>
            private object FindResource(string key) {
                if (owner != null && owner.Resources.TryGetValue(key, out var value)) {
                    return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                return null;
            }
        }
    }
}

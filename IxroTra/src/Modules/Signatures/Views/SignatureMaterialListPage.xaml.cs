/*
 * Declares a page whose constructor loads its compiled XAML, and which can build a placeholder
 * list-row template out of shimmer effects. The template factory lays out a fixed grid of bars
 * inside an SfShimmer. Every colour it uses comes through ApplyResource, which looks a key up on
 * the page first and then in the application resources.
 */
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SignatureMaterialListPage : BasePage
{
    public SignatureMaterialListPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each time the returned template's factory runs, it builds a fresh view tree, so rows never
    /// share elements. The result is a ViewCell, so it suits list views that take cells.
    /// </summary>
    private DataTemplate CreateSkeletonItemTemplate()
    {
        return new DataTemplate(() =>
        {
            // Columns are 3, 0.2*, 0.6*, 0.2* and 3. In a 360-wide row, the 16 margins leave 328
            // and the fixed edge columns leave 322, so columns 1 and 3 get about 64.4 each and
            // column 2 gets about 193.2. Two 20-high rows, 15 spacing and the 3 top margin take 58
            // of the 65-high row.
            var placeholderGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(new GridLength(20)),
                    new RowDefinition(new GridLength(20))),
                Margin = new Thickness(16, 3, 16, 0),
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(3)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(3))),
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15
            };

            var topLeftBar = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(topLeftBar, 0);
            Grid.SetColumn(topLeftBar, 1);
            ApplyResource(topLeftBar, VisualElement.BackgroundColorProperty, "VcsSteel");
            placeholderGrid.Children.Add(topLeftBar);

            var topRightBar = new ShimmerView
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(topRightBar, 0);
            Grid.SetColumn(topRightBar, 3);
            ApplyResource(topRightBar, VisualElement.BackgroundColorProperty, "VcsSteel");
            placeholderGrid.Children.Add(topRightBar);

            var bottomBar = new ShimmerView
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(bottomBar, 1);
            Grid.SetColumn(bottomBar, 1);
            // Spanning columns 1 and 2 makes the lower bar about four times as wide as each upper
            // bar.
            Grid.SetColumnSpan(bottomBar, 2);
            ApplyResource(bottomBar, VisualElement.BackgroundColorProperty, "VcsSteel");
            placeholderGrid.Children.Add(bottomBar);

            var shimmer = new SfShimmer
            {
                BackgroundColor = Colors.White
            };
            Grid.SetRow(shimmer, 0);
            ApplyResource(shimmer, SfShimmer.FillProperty, "SkeletonBackgroundColor");
            // The placeholder grid becomes the shimmer's custom shape, so the shimmer animates
            // over these bars.
            shimmer.CustomView = placeholderGrid;

            var rowGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(65))),
                Margin = new Thickness(0, 0, 0, 4)
            };
            rowGrid.Children.Add(shimmer);

            return new ViewCell { View = rowGrid };
        });
    }

    private void ApplyResource(BindableObject target, BindableProperty property, string key)
    {
        // Page resources win over application ones. If neither holds the key, or there is no
        // current application, the property keeps its existing value and nothing throws.
        if (Resources.TryGetValue(key, out var value)
            || (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)))
        {
            target.SetValue(property, value);
        }
    }
}

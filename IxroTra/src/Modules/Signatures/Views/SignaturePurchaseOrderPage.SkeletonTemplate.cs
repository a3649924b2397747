/*
 * Builds the placeholder cell that the shimmer list repeats while real purchase-order rows are not
 * yet shown. The single method assembles an inner grid of grey bars, sets it as a shimmer's custom
 * view, and wraps that shimmer in a fixed-height ViewCell. Colors come from application resources,
 * so those keys must exist before the template is loaded.
 */
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views;

/// <summary>
/// Skeleton item template shown by the shimmer placeholder list.
/// </summary>
public partial class SignaturePurchaseOrderPage : BasePage
{
#region Non Public Methods
/// <summary>
/// Each call creates fresh views, so every list item gets its own tree and no instance is shared.
/// </summary>
private object LoadDataTemplate()
{
SfShimmer shimmer = new()
{
BackgroundColor = Colors.White
};
Grid.SetRow(shimmer, 0);
// The shimmer's fill comes from the shared resource dictionary, and a missing key throws here
// rather than falling back.
shimmer.SetValue(SfShimmer.FillProperty, Application.Current.Resources["SkeletonBackgroundColor"]);

// The two 3-unit edge columns act as padding, and the four star columns split the remaining width
// 0.2/0.2/0.4/0.2. Five 20-unit rows plus four 15-unit gaps make 160 units, which fits inside the
// 175-unit outer row.
var core = new Grid
{
RowDefinitions =
[
new RowDefinition { Height = new GridLength(20) },
new RowDefinition { Height= new GridLength(20) },
new RowDefinition { Height = new GridLength(20) },
new RowDefinition { Height = new GridLength(20) },
new RowDefinition { Height = new GridLength(20) },
],
ColumnDefinitions =
[
new ColumnDefinition { Width = new GridLength(3) },
new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) },
new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) },
new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) },
new ColumnDefinition { Width = new GridLength(3) },
],
Margin = new Thickness(16, 3, 16, 0),
BackgroundColor = Colors.White,
VerticalOptions = LayoutOptions.CenterAndExpand,
HorizontalOptions = LayoutOptions.FillAndExpand,
RowSpacing = 15
};

// The header bar spans columns 1–2, so it covers 0.2 + 0.2 = 0.4 of the star width. Its "as Color"
// cast yields null if the resource is not a Color.
var header = new SfShimmer
{
HeightRequest = 15,
VerticalOptions = LayoutOptions.CenterAndExpand,
HorizontalOptions = LayoutOptions.Fill,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
Grid.SetRow(header, 0); // First row
Grid.SetColumn(header, 1);
Grid.SetColumnSpan(header, 2);
core.Children.Add(header);

// This bar sits alone in column 4 of the header row, so it takes 0.2 of the star width.
var shortelipse = new ShimmerView
{
HeightRequest = 15,
HorizontalOptions = LayoutOptions.Fill,
VerticalOptions = LayoutOptions.CenterAndExpand,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
Grid.SetRow(shortelipse, 0); // First row
Grid.SetColumn(shortelipse, 4);
core.Children.Add(shortelipse);

var medium1 = new SfShimmer
{
HeightRequest = 15,
VerticalOptions = LayoutOptions.CenterAndExpand,
HorizontalOptions = LayoutOptions.Fill,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
Grid.SetRow(medium1, 1); // Second row
Grid.SetColumn(medium1, 1);
Grid.SetColumnSpan(medium1, 2);
core.Children.Add(medium1);

var medium2 = new SfShimmer
{
HeightRequest = 15,
VerticalOptions = LayoutOptions.CenterAndExpand,
HorizontalOptions = LayoutOptions.Fill,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
Grid.SetRow(medium2, 2); // Third row
Grid.SetColumn(medium2, 1);
core.Children.Add(medium2);

var medium3 = new ShimmerView
{
HeightRequest = 15,
HorizontalOptions = LayoutOptions.Fill,
VerticalOptions = LayoutOptions.CenterAndExpand,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
// This bar shares row 2 with medium2, which only covers column 1.
Grid.SetRow(medium3, 2); // Third row
Grid.SetColumn(medium3, 4);
core.Children.Add(medium3);

var longrectangle = new ShimmerView
{
HeightRequest = 15,
HorizontalOptions = LayoutOptions.Fill,
VerticalOptions = LayoutOptions.CenterAndExpand,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
// Columns 1–4 sum to 1.0 star, so this bar fills the full width between the edge columns.
Grid.SetRow(longrectangle, 3); // Fourth row
Grid.SetColumn(longrectangle, 1);
Grid.SetColumnSpan(longrectangle, 4);
core.Children.Add(longrectangle);

var shortrectangle = new ShimmerView
{
HeightRequest = 15,
HorizontalOptions = LayoutOptions.Fill,
VerticalOptions = LayoutOptions.CenterAndExpand,
BackgroundColor = Application.Current.Resources["VcsSteel"] as Color,
};
// Column 3 is the 0.4 star column, so this final bar is double the width of the single-column
// bars.
Grid.SetRow(shortrectangle, 4); // Fifth row
Grid.SetColumn(shortrectangle, 3);
core.Children.Add(shortrectangle);

// The bars only appear because core becomes the shimmer's custom shape.
shimmer.CustomView = core;

var viewCell = new ViewCell();
// The 4-unit bottom margin separates consecutive placeholder cells.
viewCell.View = new Grid
{
RowDefinitions =
[
new RowDefinition{Height = new GridLength(175)}
],
Margin = new Thickness(0, 0, 0, 4),
Children =
{
shimmer
}
};
return viewCell;
}
#endregion
}

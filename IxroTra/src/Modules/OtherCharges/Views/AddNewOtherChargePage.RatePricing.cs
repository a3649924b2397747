/*
 * Recomputes a charge's net amount when the quantity text changes, and builds a placeholder
 * list-item template that shows loading shimmers. The quantity handler picks the standby or onsite
 * rate from the view model's rate table using IsStandby, multiplies it by the view model's
 * quantity and writes the rounded result back. The template resolves its colors through
 * FindStaticResource, which checks page resources before application resources.
 */
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.OtherCharges.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddNewOtherChargePage : BasePage
{
    #region Public members
    /// <summary>
    /// Uses the view model's Quantity, not the new text carried in the event arguments.
    /// </summary>
    void OnQuantityTextChanged(object sender, TextChangedEventArgs e)
    {
        double netAmount;

        if (IsStandby is true)
        {
            // A null rate table counts as a rate of 0, so NetAmount becomes 0 instead of throwing.
            // For example, a standby rate of 12.5 times quantity 3 gives 37.5.
            netAmount = (_viewModel.RateTable?.Standby ?? 0) * (_viewModel.Quantity);
        }
        else
        {
            netAmount = (_viewModel.RateTable?.Onsite ?? 0) * (_viewModel.Quantity);
        }
        // Rounds to two decimals, so 37.456 becomes 37.46.
        _viewModel.NetAmount = Math.Round(netAmount, 2);
    }

    #endregion

    #region Templates
    DataTemplate CreateShimmerItemTemplate()
    {
        // The factory runs for each item, so every placeholder row gets its own fresh grid.
        return new DataTemplate(() =>
        {
            var itemGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(new GridLength(50)) },
                Margin = new Thickness(0, 0, 0, 4)
            };

            var shimmer = new SfShimmer();
            Grid.SetRow(shimmer, 0);
            shimmer.SetValue(SfShimmer.FillProperty, FindStaticResource("SkeletonBackgroundColor"));
            shimmer.BackgroundColor = Colors.White;

            // The two 3-unit edge columns act as padding, and the remaining width splits 30/70
            // between the title and value placeholders.
            var customView = new Grid
            {
                RowDefinitions = { new RowDefinition(new GridLength(50)) },
                Margin = new Thickness(16, 3, 16, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(3)),
                    new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(3))
                },
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 10
            };

            var titlePlaceholder = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(titlePlaceholder, 1);
            titlePlaceholder.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("VcsSteel"));
            customView.Children.Add(titlePlaceholder);

            var valuePlaceholder = new ShimmerView
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(valuePlaceholder, 2);
            valuePlaceholder.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("VcsSteel"));
            customView.Children.Add(valuePlaceholder);

            // The shimmer animates over the shape of this custom view.
            shimmer.CustomView = customView;
            itemGrid.Children.Add(shimmer);

            return new ViewCell { View = itemGrid };
        });
    }

    object FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        // Returns null when neither dictionary has the key or there is no current application.
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
    #endregion
}

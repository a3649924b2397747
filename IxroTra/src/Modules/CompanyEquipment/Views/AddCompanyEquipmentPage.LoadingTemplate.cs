/*
 * Builds the placeholder list item shown while content loads. Each item is a ViewCell that holds a
 * 50-unit-tall Syncfusion shimmer, and the shimmer's custom view lays out two bars in a
 * three-column grid. The shimmer's fill colour is looked up first in this page's resources, then
 * in the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Exceptions;
using IxroTra.Models;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class AddCompanyEquipmentPage : BasePage
{
    private string? cameraFilePath;
    private string? sourceFilePath;
    private string assetName;
    private readonly bool noCamera;

    private DataTemplate CreateLoadingItemTemplate()
    {
        // The factory runs each time the template creates content, so every placeholder gets its
        // own new controls rather than a shared view tree.
        return new DataTemplate(() =>
        {
            var container = new Grid
            {
                Margin = new Thickness(0, 0, 0, 4),
                RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(50)))
            };

            var shimmer = new SfShimmer
            {
                BackgroundColor = Colors.White
            };
            Grid.SetRow(shimmer, 0);

            object? fill = null;
            // Page resources take precedence over application resources; if neither has the key,
            // fill is still null when it is set.
            if (!Resources.TryGetValue("SkeletonBackgroundColor", out fill))
            {
                Application.Current?.Resources.TryGetValue("SkeletonBackgroundColor", out fill);
            }
            shimmer.SetValue(SfShimmer.FillProperty, fill);

            // The star widths 0.2, 0.7 and 0.1 split the padded width about 20%, 70% and 10%, and
            // the third column stays empty.
            var customView = new Grid
            {
                Padding = new Thickness(16, 10, 16, 10),
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.1, GridUnitType.Star))),
                ColumnSpacing = 0,
                RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(30)))
            };

            // At 65 units wide and aligned to the start, the first bar may be narrower than its
            // column.
            var firstBar = new ShimmerView
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 65
            };
            Grid.SetRow(firstBar, 0);
            Grid.SetColumn(firstBar, 0);
            customView.Children.Add(firstBar);

            var secondBar = new ShimmerView
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(secondBar, 0);
            Grid.SetColumn(secondBar, 1);
            customView.Children.Add(secondBar);

            shimmer.CustomView = customView;
            container.Children.Add(shimmer);

            // ListView and TableView item templates expect a ViewCell wrapper.
            return new ViewCell { View = container };
        });
    }
}

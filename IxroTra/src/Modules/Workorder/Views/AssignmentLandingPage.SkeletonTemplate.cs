/*
 * Builds the placeholder row template for the landing page: each cell is a fixed-height grid
 * holding one shimmer. That shimmer's custom view is a grid of five 15-unit-high shimmer bars
 * spread over three columns and four rows. Its fill is looked up by resource key, first in the
 * page's resources and then in the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentLandingPage : BasePage
{

	/// <summary>
	/// Each read returns a new DataTemplate, and the factory runs once per realized cell, so no two
	/// rows share a view tree.
	/// </summary>
	private DataTemplate SkeletonItemTemplate => new DataTemplate(CreateSkeletonCell);

	private ViewCell CreateSkeletonCell()
	{
		var content = new Grid
		{
			Margin = new Thickness(15, 0),
			BackgroundColor = Colors.White,
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.25, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.25, GridUnitType.Star))
			},
			HorizontalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			},
			RowSpacing = 15,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		// Row 0 splits into a bar in the half-width column and a bar across the two quarter
		// columns; the 80-unit side margins here and in row 1 shorten those bars.
		content.Children.Add(CreateSkeletonLine(0, 0, 1, new Thickness(11, 15, 20, 0)));
		content.Children.Add(CreateSkeletonLine(0, 1, 2, new Thickness(80, 15, 11, 0)));
		content.Children.Add(CreateSkeletonLine(1, 0, 2, new Thickness(11, 0, 80, 0)));
		content.Children.Add(CreateSkeletonLine(2, 0, 2, new Thickness(11, 0, 0, 0)));
		content.Children.Add(CreateSkeletonLine(3, 0, 3, new Thickness(11, 0, 11, 0)));

		var shimmer = new SfShimmer
		{
			BackgroundColor = Colors.White
		};
		Grid.SetRow(shimmer, 0);
		// If neither resource dictionary holds the key, the fill is set to null.
		shimmer.SetValue(SfShimmer.FillProperty, FindSkeletonResource("SkeletonBackgroundColor"));
		shimmer.CustomView = content;

		// The single 135-unit row fixes each cell's height, and the 4-unit bottom margin spaces
		// consecutive cells.
		var root = new Grid
		{
			Margin = new Thickness(0, 0, 0, 4),
			RowDefinitions =
			{
				new RowDefinition(new GridLength(135))
			}
		};
		root.Children.Add(shimmer);

		return new ViewCell { View = root };
	}

	private static SfShimmer CreateSkeletonLine(int row, int column, int columnSpan, Thickness margin)
	{
		var line = new SfShimmer
		{
			Margin = margin,
			HeightRequest = 15,
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(line, row);
		Grid.SetColumn(line, column);
		Grid.SetColumnSpan(line, columnSpan);
		return line;
	}

	private object FindSkeletonResource(string key)
	{
		// Page resources win over application resources when both define the key.
		if (Resources != null && Resources.TryGetValue(key, out object value))
		{
			return value;
		}
		if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}
		return null;
	}
}

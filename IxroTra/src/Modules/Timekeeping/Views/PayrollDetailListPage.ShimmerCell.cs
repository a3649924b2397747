/*
 * Builds a placeholder list cell for the payroll detail list, meant to pulse while real rows are
 * absent. CreateShimmerItemCell wraps one shimmer in a fixed-height grid. The shimmer's custom
 * view is an inner grid of smaller shimmer bars, and each bar is positioned through Place as it is
 * created.
 */
using IxroTra.MVVM.Views.Base;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace IxroTra.Modules.Timekeeping.Views
{
	public partial class PayrollDetailListPage : BasePage
	{
		/// <summary>
		/// Each call returns a new cell with its own view tree, so the same cell instance is never
		/// shared between list rows.
		/// </summary>
		private static ViewCell CreateShimmerItemCell()
		{
			var shimmer = Place(new Syncfusion.Maui.Shimmer.SfShimmer(), 0, 0);
			// The fill colour comes from the app-wide resource dictionary, so one resource change
			// restyles every skeleton. The null-conditional yields null when no Application
			// instance exists.
			shimmer.SetValue(Syncfusion.Maui.Shimmer.SfShimmer.FillProperty, Application.Current?.Resources["SkeletonBackgroundColor"]);
			shimmer.BackgroundColor = Colors.White;

    // The five star columns add up to 1.0, so each weight is a share of the width. On a 300-unit
    // width, column 0 gets 90, column 1 gets 30, and columns 2–4 get 60 each. Negative top margins
    // pull each bar up toward the row above, and the last bar spans all five columns.
    shimmer.CustomView = new Grid
    {
        RowDefinitions = new RowDefinitionCollection
        {
            new RowDefinition { Height = GridLength.Auto },      // Row 0
            new RowDefinition { Height = new GridLength(0.3, GridUnitType.Star) }, // Row 1
            new RowDefinition { Height = new GridLength(0.3, GridUnitType.Star) }, // Row 2
            new RowDefinition { Height = new GridLength(0.4, GridUnitType.Star) }, // Row 3
        },
        ColumnDefinitions = new ColumnDefinitionCollection
        {
            new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) }, // Col 0
            new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) }, // Col 1
            new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }, // Col 2
            new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) },
            new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }, // Col 4
        },
        BackgroundColor = Colors.White,
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        RowSpacing = 15,
        Children =
        {
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 15, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, 8, 10, 0) }, 0, 0),
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 15, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(5, 8, 10, 0)}, 0, 1, 2),
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 15, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(5, 8, 10, 0) }, 0, 4),

            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 13, VerticalOptions = LayoutOptions.StartAndExpand, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, -5, 10, 0)}, 1, 0, 2),
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 13, VerticalOptions = LayoutOptions.StartAndExpand, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, -5, 35, 0) }, 1, 2, 3),
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 13, VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, -8, 0, 0) }, 2, 0),
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 13, VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, -8, 0, 0) }, 2, 2, 2),
            Place(new Syncfusion.Maui.Shimmer.SfShimmer { HeightRequest = 13, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, -13, 25, 5) }, 3, 0, 5),
        }
    };

			// The single 100-unit row fixes the placeholder height. The bottom margin of 16
			// separates consecutive placeholders.
			return new ViewCell
			{
				View = new Grid()
				{
					RowDefinitions = new RowDefinitionCollection()
					{
						new RowDefinition { Height = 100 }
					},
					Margin = new Thickness(0, 0, 0, 16),
					Children =
					{
						shimmer
					}
				}
			};
		}

		/// <summary>
		/// Returning the same instance typed as T lets a view be created, placed and added inside a
		/// collection initializer in one expression.
		/// </summary>
		private static T Place<T>(T view, int row, int column, int columnSpan = 1) where T : BindableObject
		{
			Grid.SetRow(view, row);
			Grid.SetColumn(view, column);
			// The span is always set, even at its default of 1. A call therefore overwrites any
			// span the view already had.
			Grid.SetColumnSpan(view, columnSpan);
			return view;
		}
	}
}

/*
 * Displays a filter title and its values. Setting FilterValues runs UpdateUi, which writes the
 * title with a colon, then shows one value in a label or several in a list; changing Title alone
 * triggers no redraw.
 */
namespace IxroTra.CustomControls;

using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;

public partial class AppliedFilter : ContentView
{
	public static readonly BindableProperty FilterValuesProperty = BindableProperty.Create(
		nameof(FilterValues),
		typeof(List<string>),
		typeof(AppliedFilter),
		null,
		BindingMode.OneWay,
		propertyChanged: OnFilterValuesChanged);

	public static readonly BindableProperty TitleProperty = BindableProperty.Create(
		nameof(Title),
		typeof(string),
		typeof(AppliedFilter),
		null,
		BindingMode.OneWay);

	public List<string> FilterValues
	{
		get => (List<string>)GetValue(FilterValuesProperty);
		set => SetValue(FilterValuesProperty, value);
	}

	public string Title
	{
		get => (string)GetValue(TitleProperty);
		set => SetValue(TitleProperty, value);
	}

	public AppliedFilter()
	{
		InitializeComponent();
	}

	private void UpdateUi()
	{
		// Null and empty both count as no values: the title is still written, but the label and
		// list keep their prior state.
		bool hasValues = FilterValues != null && FilterValues.Any();
		FilterTitle.Text = Title + ":";

		if (!hasValues)
		{
			return;
		}

		// One value goes to the label, with the list hidden and cleared; two or more go to the
		// list instead.
		if (FilterValues.Count == 1)
		{
			FiltersList.IsVisible = false;
			FiltersList.ItemsSource = null;
			SingleFilterLabel.Text = FilterValues[0];
			SingleFilterLabel.IsVisible = true;
			return;
		}

		SingleFilterLabel.IsVisible = false;
		FiltersList.ItemsSource = FilterValues;
		FiltersList.IsVisible = true;
	}

	private static void OnFilterValuesChanged(BindableObject bindable, object oldValue, object newValue)
	{
		(bindable as AppliedFilter)?.UpdateUi();
	}
}

/*
 * A content view that exposes bindable properties for empty-filter-results text, an edit-filters
 * command and two visibility flags, and hosts a caller-supplied view in its inner grid. Setting
 * FilterContent runs a change callback that replaces the grid's children with the new view.
 */
using System.Windows.Input;

namespace IxroTra.CustomControls;

public partial class EmptyFilterResultsContainer : ContentView
{
	#region properties

	/// <summary>
	/// Defaults to an empty string and binds two-way, so a binding can write the text back to its
	/// source.
	/// </summary>
	public static readonly BindableProperty EmptyFilterResultsTextProperty =
		BindableProperty.Create(nameof(EmptyFilterResultsText), typeof(string), typeof(EmptyFilterResultsContainer),
			string.Empty, BindingMode.TwoWay);

	public string EmptyFilterResultsText
	{
		get => (string)GetValue(EmptyFilterResultsTextProperty);
		set => SetValue(EmptyFilterResultsTextProperty, value);
	}

	/// <summary>
	/// Only this property has a change callback, so only changing it alters what the inner grid
	/// shows.
	/// </summary>
	public static readonly BindableProperty FilterContentProperty =
		BindableProperty.Create(nameof(FilterContent), typeof(View), typeof(EmptyFilterResultsContainer),
			propertyChanged: OnControlTemplateChanged);

	public View? FilterContent
	{
		get => (View?)GetValue(FilterContentProperty);
		set => SetValue(FilterContentProperty, value);
	}

	/// <summary>
	/// Has no default value, so the command stays null until one is set or bound.
	/// </summary>
	public static readonly BindableProperty EditFilterCommandProperty =
		BindableProperty.Create(nameof(EditFilterCommand), typeof(ICommand), typeof(EmptyFilterResultsContainer));
	
	public ICommand? EditFilterCommand
	{
		get => (ICommand?)GetValue(EditFilterCommandProperty);
		set => SetValue(EditFilterCommandProperty, value);
	}
	
	/// <summary>
	/// Both visibility flags start false and bind two-way.
	/// </summary>
	public static readonly BindableProperty IsFilterImageVisibleProperty =
		BindableProperty.Create(nameof(IsFilterImageVisible), typeof(bool), typeof(EmptyFilterResultsContainer), false, BindingMode.TwoWay);
	
	public bool IsFilterImageVisible
	{
		get => (bool)GetValue(IsFilterImageVisibleProperty);
		set => SetValue(IsFilterImageVisibleProperty, value);
	}
	
	public static readonly BindableProperty IsEditFiltersVisibleProperty =
		BindableProperty.Create(nameof(IsEditFiltersVisible), typeof(bool), typeof(EmptyFilterResultsContainer), false, BindingMode.TwoWay);
	
	public bool IsEditFiltersVisible
	{
		get => (bool)GetValue(IsEditFiltersVisibleProperty);
		set => SetValue(IsEditFiltersVisibleProperty, value);
	}

	#endregion

	public EmptyFilterResultsContainer()
	{
		// Creates InnerContentGrid, which the content callback uses.
		InitializeComponent();
	}

	private static void OnControlTemplateChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if(bindable is EmptyFilterResultsContainer control)
		{
			// Clearing first keeps at most one view in the grid; setting FilterContent to null
			// leaves the grid empty.
			control.InnerContentGrid.Children.Clear();
			if(control.FilterContent != null)
				control.InnerContentGrid.Children.Add(control.FilterContent);
		}
	}
}

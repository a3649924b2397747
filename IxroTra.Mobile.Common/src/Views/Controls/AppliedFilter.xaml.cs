    /*
     * A content view that shows a title and the filter values currently applied, using a single
     * label when there is one value and a list when there are several. The title reaches its span
     * through a one-way binding set up in the constructor. Each change to the FilterValues
     * bindable property runs a static callback that hands off to UpdateUi, which picks which view
     * is visible and what it shows.
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    namespace IxroTra.Mobile.Common.Views.Controls
    {
        [XamlCompilation(XamlCompilationOptions.Compile)]
        public partial class AppliedFilter : ContentView
        {
            /// <summary>
            /// The property-changed callback is wired here, so the view refreshes whether the value
            /// arrives through the CLR setter or directly through a binding.
            /// </summary>
            public static readonly BindableProperty FilterValuesProperty = BindableProperty.Create(nameof(FilterValues), typeof(List<string>), typeof(AppliedFilter), null, BindingMode.TwoWay, null, OnFilterValuesChanged);
            
            public List<string> FilterValues
            {
                get
                {
                    return ((List<string>)(GetValue(FilterValuesProperty)));
                }
                set
                {
                    // List equality is by reference, so setting the same instance again returns
                    // early, and adding to or removing from that list in place does not refresh
                    // the view.
                    if (Equals(FilterValues, value))
                    {
                        return;
                    }
                    SetValue(FilterValuesProperty, value);
                    OnPropertyChanged();
                }
            }
            
            public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(AppliedFilter), null, BindingMode.TwoWay);
            
            public string Title
            {
                get
                {
                    return ((string)(GetValue(TitleProperty)));
                }
                set
                {
                    if (string.Equals(Title, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    SetValue(TitleProperty, value);
                    OnPropertyChanged();
                }
            }
            
            public AppliedFilter()
            {
                this.InitializeComponent();
                // The binding's source is this control rather than its BindingContext, so the span
                // follows Title whatever context the page supplies.
                this.FilterTitleSpan.SetBinding(Span.TextProperty, new Binding(nameof(Title), BindingMode.OneWay, null, null, null, this));
            }
            
            private void UpdateUi()
            {
                // Null and empty lists are handled alike: both views are hidden.
                var hasValues = FilterValues != null && FilterValues.Any();
                if (hasValues)
                {
                    // For example, ["Red"] shows "Red" in the label, while ["Red", "Blue"] fills
                    // the list with two rows.
                    if (FilterValues.Count == 1)
                    {
                        FiltersList.IsVisible = false;
                        // Clearing ItemsSource stops the hidden list from holding on to the
                        // previous collection.
                        FiltersList.ItemsSource = null;
                        SingleFilterLabel.Text = FilterValues[0];
                        SingleFilterLabel.IsVisible = true;
                    }
                    else
                    {
                        SingleFilterLabel.IsVisible = false;
                        FiltersList.ItemsSource = FilterValues;
                        FiltersList.IsVisible = true;
                    }
                }
                else
                {
                    SingleFilterLabel.IsVisible = false;
                    FiltersList.IsVisible = false;
                    FiltersList.ItemsSource = null;
                }
            }
            
            private static void OnFilterValuesChanged(BindableObject bindable, object oldValue, object newValue)
            {
                // The pattern check makes the callback do nothing if it is raised for any other
                // bindable type.
                if (bindable is AppliedFilter filter)
                {
                    filter.UpdateUi();
                }
            }
        }
    }

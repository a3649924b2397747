/*
 * Shows which status and date filters are currently applied, driven entirely by the CurrentFilter
 * bindable property. Setting CurrentFilter runs SetUiState, which hides the whole view when the
 * filter is null. Otherwise SetUiState derives the StatusFilters and DateFilters string lists from
 * that filter. Assigning those lists fires their own change callbacks, which show or hide the
 * AppliedStatusFilter and AppliedDateFilter child controls and hand them the lists.
 */
using Microsoft.Maui.Controls;
using IxroTra.Commons.Models;
using IxroTra.Converters;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace IxroTra.CustomControls
{
    public partial class EmptyFilterResults : ContentView
    {
        /// <summary>
        /// Both list properties are OneWay and default to null, so a child stays hidden until a
        /// non-empty list is assigned.
        /// </summary>
        public static readonly BindableProperty StatusFiltersProperty =
            BindableProperty.Create(nameof(StatusFilters), typeof(List<string>), typeof(EmptyFilterResults), default(List<string>), BindingMode.OneWay, propertyChanged: OnStatusFiltersChanged);
        public static readonly BindableProperty DateFiltersProperty =
            BindableProperty.Create(nameof(DateFilters), typeof(List<string>), typeof(EmptyFilterResults), default(List<string>), BindingMode.OneWay, propertyChanged: OnDateFilterChanged);

        /// <summary>
        /// Any change to this property recomputes the whole view through SetUiState.
        /// </summary>
        public static readonly BindableProperty CurrentFilterProperty =
            BindableProperty.Create(nameof(CurrentFilter), typeof(AssignmentListFilter), typeof(EmptyFilterResults), default(AssignmentListFilter), BindingMode.OneWay, propertyChanged: OnCurrentFilterChanged);


        public AssignmentListFilter CurrentFilter
        {
            get => (AssignmentListFilter)GetValue(CurrentFilterProperty);
            set => SetValue(CurrentFilterProperty, value);
        }
        public List<string> StatusFilters
        {
            get => (List<string>)GetValue(StatusFiltersProperty);
            set => SetValue(StatusFiltersProperty, value);
        }

        public List<string> DateFilters
        {
            get => (List<string>)GetValue(DateFiltersProperty);
            set => SetValue(DateFiltersProperty, value);
        }

        public EmptyFilterResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the list from the control's property rather than from the callback arguments. A
        /// null or empty list hides AppliedStatusFilter and leaves that child's previous
        /// FilterValues untouched. Otherwise the child gets the same list instance.
        /// </summary>
        private static void OnStatusFiltersChanged(BindableObject bindable, object newValue, object oldValue)
        {
            var statusFilterControl = bindable as EmptyFilterResults;
            if (statusFilterControl != null)
            {
                bool isVisible = statusFilterControl.StatusFilters != null && statusFilterControl.StatusFilters.Any();
                statusFilterControl.AppliedStatusFilter.IsVisible = isVisible;
                if (isVisible)
                {
                    statusFilterControl.AppliedStatusFilter.FilterValues = statusFilterControl.StatusFilters;
                }
            }
        }

        /// <summary>
        /// Applies the same null-or-empty visibility rule to AppliedDateFilter.
        /// </summary>
        private static void OnDateFilterChanged(BindableObject bindable, object newValue, object oldValue)
        {
            var filterControl = bindable as EmptyFilterResults;
            if (filterControl != null)
            {
                bool isVisible = filterControl.DateFilters != null && filterControl.DateFilters.Any();
                filterControl.AppliedDateFilter.IsVisible = isVisible;
                if (isVisible)
                {
                    filterControl.AppliedDateFilter.FilterValues = filterControl.DateFilters;
                }
            }
        }


        private static void OnCurrentFilterChanged(BindableObject bindable, object newValue, object oldValue)
        {
            (bindable as EmptyFilterResults)?.SetUiState();
        }

        /// <summary>
        /// For example, a filter with two statuses and no scheduled date yields two status
        /// descriptions and a null DateFilters, so only the status child shows.
        /// </summary>
        private void SetUiState()
        {
            if (CurrentFilter == null)
            {
                IsVisible = false;
            }
            else
            {
                IsVisible = true;
                // A null Statuses collection yields a null list, which hides the status child.
                StatusFilters = CurrentFilter.Statuses?.Select(x => x.StatusCodeDescription)?.ToList();
                if (CurrentFilter.ScheduledDate != null)
                {
                    var converter = new  DateFilterToDisplayConverter();
                    // The date list always holds exactly one entry, the scheduled date formatted
                    // for the current culture.
                    DateFilters = new List<string>() { (string)converter.Convert(CurrentFilter.ScheduledDate, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture) };
                }
                else
                {
                    DateFilters = null;
                }
            }
        }
    }
}

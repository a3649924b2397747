/*
 * Displays the currently applied assignment list filter as readable summaries. Setting
 * CurrentFilter runs SetUiState, which hides the whole view for a null filter. Otherwise
 * SetUiState turns the filter's statuses into StatusFilters and formats its scheduled date into a
 * one-item DateFilters list. Each list property's change callback shows its matching child control
 * only when the list has entries, then passes the list to that control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxroTra.Mobile.Common.Converters;
using IxroTra.Mobile.Common.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Globalization;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public partial class EmptyFilterResults : ContentView
    {
        #region FilterStringsProperty
        public static readonly BindableProperty StatusFiltersProperty = BindableProperty.Create(
            propertyName: nameof(StatusFilters),
            returnType: typeof(List<string>),
            declaringType: typeof(EmptyFilterResults),
            defaultValue: default(List<string>),
            propertyChanged: OnStatusFiltersChanged);

        public List<string> StatusFilters
        {
            get => (List<string>)GetValue(StatusFiltersProperty);
            set
            {
                // List equality here is by reference, so a new list with the same strings still
                // counts as a change and is stored.
                if (Equals(StatusFilters, value))
                {
                    return;
                }
                SetValue(StatusFiltersProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty DateFiltersProperty = BindableProperty.Create(
            propertyName: nameof(DateFilters),
            returnType: typeof(List<string>),
            declaringType: typeof(EmptyFilterResults),
            defaultValue: default(List<string>),
            propertyChanged: OnDateFilterChanged);

        public List<string> DateFilters
        {
            get => (List<string>)GetValue(DateFiltersProperty);
            set
            {
                if (Equals(DateFilters, value))
                {
                    return;
                }
                SetValue(DateFiltersProperty, value);
                OnPropertyChanged();
            }
        }

        static void OnStatusFiltersChanged(BindableObject bindable, object newValue, object oldValue)
        {
            if (bindable is EmptyFilterResults c)
            {
                // A null or empty list hides the control; FilterValues is only assigned while
                // visible, so a hidden control keeps its previous values.
                c.AppliedStatusFilter.IsVisible = c.StatusFilters != null && c.StatusFilters.Any();
                if (c.AppliedStatusFilter.IsVisible)
                {
                    c.AppliedStatusFilter.FilterValues = c.StatusFilters;
                }
            }
        }

        static void OnDateFilterChanged(BindableObject bindable, object newValue, object oldValue)
        {
            if (bindable is EmptyFilterResults c)
            {
                // Follows the same rule as the status callback: hidden for null or empty, and
                // FilterValues is set only when shown.
                c.AppliedDateFilter.IsVisible = c.DateFilters != null && c.DateFilters.Any();
                if (c.AppliedDateFilter.IsVisible)
                {
                    c.AppliedDateFilter.FilterValues = c.DateFilters;
                }
            }
        }
        #endregion

        #region CurrentFilterProperty
        public static readonly BindableProperty CurrentFilterProperty = BindableProperty.Create(
            propertyName: nameof(CurrentFilter),
            returnType: typeof(AssignmentListFilter),
            declaringType: typeof(EmptyFilterResults),
            defaultValue: default(AssignmentListFilter),
            propertyChanged: OnCurrentFilterChanged);

        public AssignmentListFilter CurrentFilter
        {
            get => (AssignmentListFilter)GetValue(CurrentFilterProperty);
            set
            {
                if (Equals(CurrentFilter, value))
                {
                    return;
                }

                SetValue(CurrentFilterProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reads CurrentFilter from the control rather than from the callback arguments, so it
        /// always works on the stored value.
        /// </summary>
        static void OnCurrentFilterChanged(BindableObject bindable, object newValue, object oldValue)
        {
            (bindable as EmptyFilterResults)?.SetUiState();
        }
        #endregion
        public EmptyFilterResults()
        {
            // Builds the XAML children, including AppliedStatusFilter and AppliedDateFilter, which
            // the change callbacks dereference.
            InitializeComponent();
        }

        void SetUiState()
        {
            // A null filter hides the whole view but leaves StatusFilters and DateFilters at their
            // last values.
            if (CurrentFilter == null)
            {
                IsVisible = false;
                return;
            }

            IsVisible = true;

            // If Statuses is null, this yields null and the status control hides; two statuses
            // yield two descriptions in their original order.
            StatusFilters = CurrentFilter.Statuses?.Select(x => x.StatusCodeDescription).ToList();

            if (CurrentFilter.ScheduledDate != null)
            {
                // The converter gets the raw ScheduledDate, the current culture and a null
                // parameter, and its result is cast to string for the single date entry.
                var converter = new DateFilterToDisplayConverter();
                DateFilters = new List<string>()
                {
                    (string) converter.Convert(CurrentFilter.ScheduledDate, typeof(string), null, CultureInfo.CurrentCulture)
                };
            }
            else
            {
                // Clearing the list hides the date control, so a stale date is not shown with a
                // filter that has none.
                DateFilters = null;
            }
        }
    }
}

/*
 * Lets the user choose between a Today filter and a date-range filter, and shows a pair of date
 * pickers only while the range is chosen. The filter type, both dates and a change command are
 * bindable properties, so a parent view model drives or observes the control. The two list items
 * carry the selection state, and UpdateDateTypeSelected keeps them in step with DateFilterType in
 * both directions. The To picker's minimum date follows FromDate, so the range can't end before it
 * starts.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using IxroTra.Mobile.Common.Converters;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateFilterSelector : ContentView
    {
        /// <summary>
        /// Holds exactly two items, Today and DateRange, whose Item values are distinct, so the
        /// SingleOrDefault lookup in OnDateFilterTypeChanged finds at most one match.
        /// </summary>
        private ObservableCollection<SelectableListItemViewModel> dateFilterTypes;
        /// <summary>
        /// Set while a tap writes DateFilterType, so OnDateFilterTypeChanged skips a second
        /// UpdateDateTypeSelected for a selection the tap has already applied.
        /// </summary>
        private bool _isUpdatingDateFilterType = false;
        public static readonly BindableProperty DateFilterTypeProperty = BindableProperty.Create(nameof(DateFilterType), typeof(DateFilterType), typeof(DateFilterSelector), DateFilterType.Today, propertyChanged: OnDateFilterTypeChanged, defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Runs for every FromDate change, including ones pushed through a binding with SetValue
        /// that bypass the CLR setter, so the To picker's minimum still follows the start date.
        /// </summary>
        private static void FromDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as DateFilterSelector;
            if (control != null)
                control.ToDatePicker.MinimumDate = (DateTime)newValue;
        }
        public DateFilterType DateFilterType
        {
            get => (DateFilterType)GetValue(DateFilterTypeProperty);
            set
            {
                if (DateFilterType == value) return;

                SetValue(DateFilterTypeProperty, value);
                OnPropertyChanged(nameof(DateFilterType));
            }
        }

        /// <summary>
        /// The DateTime.Now default is evaluated once, when the static field is created, so every
        /// instance starts from that moment rather than its own construction time.
        /// </summary>
        public static readonly BindableProperty FromDateProperty = BindableProperty.Create(nameof(FromDate), typeof(DateTime), typeof(DateFilterSelector), DateTime.Now, propertyChanged: FromDatePropertyChanged, defaultBindingMode: BindingMode.TwoWay);

        public DateTime FromDate
        {
            get => (DateTime)GetValue(FromDateProperty);
            set
            {
                if (DateTime.Equals(FromDate, value)) return;

                SetValue(FromDateProperty, value);
                ToDatePicker.MinimumDate = value;
                OnPropertyChanged(nameof(FromDate));
            }
        }

        public static readonly BindableProperty ToDateProperty = BindableProperty.Create(nameof(ToDate), typeof(DateTime), typeof(DateFilterSelector), DateTime.Now, defaultBindingMode: BindingMode.TwoWay);
        public DateTime ToDate
        {
            get => (DateTime)GetValue(ToDateProperty);
            set
            {
                if (DateTime.Equals(ToDate, value)) return;

                SetValue(ToDateProperty, value);
                OnPropertyChanged(nameof(ToDate));
            }
        }

        public static readonly BindableProperty DateFiltertypeChangedCommandProperty = BindableProperty.Create(nameof(DateFiltertypeChangedCommand), typeof(ICommand), typeof(DateFilterSelector), null, BindingMode.OneWay);
        public ICommand DateFiltertypeChangedCommand
        {
            get => (ICommand)GetValue(DateFiltertypeChangedCommandProperty);
            set
            {
                if (object.Equals(DateFiltertypeChangedCommand, value)) return;

                SetValue(DateFiltertypeChangedCommandProperty, value);
                OnPropertyChanged(nameof(DateFiltertypeChangedCommand));
            }
        }

        public DateFilterSelector()
        {
            InitializeComponent();

            var dateFilterConverter = new DateFilterTypeToStringConverter();
            dateFilterTypes = new ObservableCollection<SelectableListItemViewModel> { new SelectableListItemViewModel(DateFilterType.Today, (string)dateFilterConverter.Convert(DateFilterType.Today, typeof(string), null, CultureInfo.CurrentCulture)),
                                                                                      new SelectableListItemViewModel(DateFilterType.DateRange, (string)dateFilterConverter.Convert(DateFilterType.DateRange, typeof(string), null, CultureInfo.CurrentCulture))
            };

            DateTypePickerList.ItemsSource = dateFilterTypes;

            // Both bindings use this control as their source, so a picker edit flows into FromDate
            // or ToDate and from there out to any outer two-way binding.
            FromDatePicker.SetBinding(DatePicker.DateProperty, new Binding(nameof(FromDate), BindingMode.TwoWay, source: this));
            ToDatePicker.SetBinding(DatePicker.DateProperty, new Binding(nameof(ToDate), BindingMode.TwoWay, source: this));

            ToDatePicker.MinimumDate = FromDatePicker.Date;
            // Marks the item that matches the current DateFilterType, which is Today unless a
            // value was already set.
            dateFilterTypes.FirstOrDefault(x => (DateFilterType)x.Item == DateFilterType).IsSelected = true;
        }

        /// <summary>
        /// Keeps at most one item selected and sets the range panel's visibility. For example,
        /// tapping DateRange while Today is selected clears Today, selects DateRange, shows the
        /// panel and runs the command with a null parameter. A null argument hides the panel.
        /// </summary>
        private void UpdateDateTypeSelected(SelectableListItemViewModel selectable)
        {
            var alreadySelected = dateFilterTypes.FirstOrDefault(x => x.IsSelected);
            if (alreadySelected != null && alreadySelected != selectable)
            {
                alreadySelected.IsSelected = false;
            }
            if (selectable != null)
            {
                selectable.IsSelected = true;
                if ((DateFilterType)selectable.Item == DateFilterType.DateRange)
                {
                    DateFilterLayout.IsVisible = true;
                    DateFiltertypeChangedCommand?.Execute(null);
                }
                else
                { 
                    DateFilterLayout.IsVisible = false;
                }
            }
            else
            {
                DateFilterLayout.IsVisible = false;
            }
        }

        private void OnDateTypeSelected(object sender, EventArgs e)
        {
            if (sender is SelectableListItem item && item.BindingContext is SelectableListItemViewModel selectable)
            {
                UpdateDateTypeSelected(selectable);
                // The flag stays set only while DateFilterType is being assigned, so the change
                // callback that assignment raises returns without touching the list again.
                _isUpdatingDateFilterType = true;
                DateFilterType = selectable.IsSelected ? (DateFilterType)selectable.Item : DateFilterType.Today;
                _isUpdatingDateFilterType = false;
            }
        }

        private static void OnDateFilterTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DateFilterSelector control && !control._isUpdatingDateFilterType)
            {
                // If no item matches, selected is null, and UpdateDateTypeSelected clears the
                // current selection and hides the range panel.
                var selected = control.dateFilterTypes.SingleOrDefault(x => (DateFilterType)x.Item == control.DateFilterType);
                control.UpdateDateTypeSelected(selected);
            }
        }
    }
}

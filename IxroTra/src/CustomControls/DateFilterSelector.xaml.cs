/*
 * A date-filter control that lists two choices, today or a range, and keeps its DateFilterType
 * bindable property in step with that list in both directions. A tap selects the item first and
 * then writes the property. A change to the property from outside looks up the matching item and
 * selects it. Choosing Range shows DateFilterLayout and runs DateFiltertypeChangedCommand.
 * FromDate sets the lowest date ToDatePicker will accept.
 */
using IxroTra.Converters;
using IxroTra.Models.Enums;
using IxroTra.SelectionLists.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxroTra.CustomControls
{
    public partial class DateFilterSelector
    {
        /// <summary>
        /// Two-way, defaulting to Today; its changed callback moves the list selection to match a
        /// value set from outside the control.
        /// </summary>
        public static readonly BindableProperty DateFilterTypeProperty = BindableProperty.Create(
            "DateFilterType", typeof(DateFilterType), typeof(DateFilterSelector), DateFilterType.Today, defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnDateFilterTypeChanged);

        /// <summary>
        /// The callback also fires when a binding writes the value directly and skips the CLR
        /// setter, so ToDatePicker's minimum still follows FromDate.
        /// </summary>
        public static readonly BindableProperty FromDateProperty =
            BindableProperty.Create(nameof(FromDate), typeof(DateTime), typeof(DateFilterSelector), DateTime.Now, defaultBindingMode: BindingMode.TwoWay, propertyChanged: FromDatePropertyChanged);

        public static readonly BindableProperty ToDateProperty =
            BindableProperty.Create(nameof(ToDate), typeof(DateTime), typeof(DateFilterSelector), DateTime.Now, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty DateFiltertypeChangedCommandProperty = BindableProperty.Create(
            "DateFiltertypeChangedCommand", typeof(ICommand), typeof(DateFilterSelector), null);

        private ObservableCollection<SelectableListItemViewModel> dateFilterTypes;
        /// <summary>
        /// Set while a tap writes DateFilterType, so OnDateFilterTypeChanged does not apply the
        /// same selection a second time.
        /// </summary>
        private bool _isUpdatingDateFilterType;

        public ICommand DateFiltertypeChangedCommand
        {
            get { return (ICommand)GetValue(DateFiltertypeChangedCommandProperty); }
            set { SetValue(DateFiltertypeChangedCommandProperty, value); }
        }

        private static void FromDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateFilterSelector control = bindable as DateFilterSelector;
            if (control is not null)
            {
                control.ToDatePicker.MinimumDate = (DateTime)newValue;
            }
        }

        public DateFilterType DateFilterType
        {
            get => (DateFilterType)GetValue(DateFilterTypeProperty);
            set => SetValue(DateFilterTypeProperty, value);
        }

        public DateTime FromDate
        {
            get
            {
                return (DateTime)GetValue(FromDateProperty);
            }
            set
            {
                SetValue(FromDateProperty, value);
                ToDatePicker.MinimumDate = value;
            }
        }

        public DateTime ToDate
        {
            get
            {
                return (DateTime)GetValue(ToDateProperty);
            }
            set
            {
                SetValue(ToDateProperty, value);
            }
        }

        public DateFilterSelector()
        {
            InitializeComponent();
            var converter = new DateFilterTypeToStringConverter();

            dateFilterTypes = new ObservableCollection<SelectableListItemViewModel>()
            {
                new SelectableListItemViewModel(DateFilterType.Today, (string)converter.Convert(DateFilterType.Today,typeof(string), default, System.Globalization.CultureInfo.CurrentCulture)),
                new SelectableListItemViewModel(DateFilterType.Range, (string)converter.Convert(DateFilterType.Range,typeof(string), default, System.Globalization.CultureInfo.CurrentCulture))
            };

            // The list is built just above with two items, so LastOrDefault here always finds
            // Range.
            dateFilterTypes.LastOrDefault().IsLast = true;

            DateTypePickerList.ItemsSource = dateFilterTypes;
            // Binding the pickers to this control means a date picked by the user flows into
            // FromDate and ToDate and then out to the caller's bindings.
            FromDatePicker.SetBinding(DatePicker.DateProperty, new Binding($"{nameof(FromDate)}", BindingMode.TwoWay, source: this));
            ToDatePicker.SetBinding(DatePicker.DateProperty, new Binding($"{nameof(ToDate)}", BindingMode.TwoWay, source: this));
            // Sets the starting minimum from whatever date the From picker already holds after
            // binding.
            ToDatePicker.MinimumDate = FromDatePicker.Date;

            // At construction DateFilterType still holds its default, Today, so the Today item
            // starts selected.
            dateFilterTypes.FirstOrDefault(x => (DateFilterType)x.Item == DateFilterType).IsSelected = true;
        }

        /// <summary>
        /// Clears the previously selected item unless it is the same one, then marks the new one.
        /// Range shows the layout and runs the command with a null parameter, and it does so again
        /// if Range is picked a second time. Today or a null item hides the layout.
        /// </summary>
        private void UpdateDateTypeSelected(SelectableListItemViewModel selectable)
        {
            var currentSelected = dateFilterTypes.FirstOrDefault(x => x.IsSelected);
            if (currentSelected is not null && currentSelected != selectable)
            {
                currentSelected.IsSelected = false;
            }

            if (selectable is not null)
            {
                selectable.IsSelected = true;
                if ((DateFilterType)selectable.Item == DateFilterType.Range)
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

        /// <summary>
        /// Handler for a tap on an item; the item's view model arrives through the sender's
        /// BindingContext.
        /// </summary>
        private void OnDateTypeSelected(object sender, EventArgs e)
        {
            if (sender is SelectableListItem selectableItem)
            {
                if (selectableItem.BindingContext is SelectableListItemViewModel selectableItemViewModel)
                {
                    UpdateDateTypeSelected(selectableItemViewModel);

                    // Example: a tap on Range selects it, shows the layout and runs the command;
                    // the flag then makes the property callback return early, so the command runs
                    // once.
                    _isUpdatingDateFilterType = true;
                    DateFilterType = selectableItemViewModel.IsSelected ? (DateFilterType)selectableItemViewModel.Item : DateFilterType.Today;
                    _isUpdatingDateFilterType = false;
                }
            }
        }

        private static void OnDateFilterTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DateFilterSelector control && !control._isUpdatingDateFilterType)
            {
                // When no item matches, the result is null, and UpdateDateTypeSelected then hides
                // the layout and leaves no item selected.
                var selectableItemViewModel = control.dateFilterTypes.SingleOrDefault(x => (DateFilterType)x.Item == control.DateFilterType);

                control.UpdateDateTypeSelected(selectableItemViewModel);
            }
        }
    }

}

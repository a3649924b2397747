/*
 * Shows one pay period in a list and tracks whether it is the period currently selected elsewhere.
 * The selection flag is recomputed on two paths: when the bound CurrentlySelectedPayPeriod
 * changes, and when the cell's View gets a new binding context holding its own PayPeriod. Both
 * paths use the same date comparison, so the flag stays right whichever value arrives first.
 * PayPeriodItem and IsCurrentlySelected raise change notifications so the cell's markup can bind
 * to them.
 */
using CommunityToolkit.Mvvm.Input;
using IxroTra.Models;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl;

public partial class PayPeriodSelectionItemCell : ViewCell
{
    /// <summary>
    /// Two-way; each change runs OnCurrentlySelectedPayPeriodChanged to refresh the flag.
    /// </summary>
    public static readonly BindableProperty CurrentlySelectedPayPeriodProperty =
        BindableProperty.Create(nameof(CurrentlySelectedPayPeriod), typeof(PayPeriod),
            typeof(PayPeriodSelectionItemCell), null,
            BindingMode.TwoWay, propertyChanged: OnCurrentlySelectedPayPeriodChanged);


    public static readonly BindableProperty SelectPayPeriodCommandProperty =
        BindableProperty.Create(nameof(SelectPayPeriodCommand), typeof(RelayCommand<PayPeriod>),
            typeof(PayPeriodSelectionItemCell), null,
            BindingMode.TwoWay);

    private PayPeriod payPeriodItem;

    private bool isCurrentlySelected;

    public PayPeriodSelectionItemCell()
    {
        InitializeComponent();
        // Attached after InitializeComponent, which loads the cell's markup, so the item is picked
        // up each time View's binding context is set.
        View.BindingContextChanged += View_BindingContextChanged;
    }

    private static void OnCurrentlySelectedPayPeriodChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is PayPeriodSelectionItemCell cell && cell is not null)
        {
            // Matches by value, not reference: a separate PayPeriod object with equal start and
            // equal end counts as selected, while a missing item or no selection gives false.
            cell.IsCurrentlySelected = cell.PayPeriodItem is not null && cell.CurrentlySelectedPayPeriod is not null &&
                               cell.PayPeriodItem.StartPayPeriodDateTime == cell.CurrentlySelectedPayPeriod
                                   .StartPayPeriodDateTime &&
                               cell.PayPeriodItem.EndPayPeriodDateTime ==
                               cell.CurrentlySelectedPayPeriod.EndPayPeriodDateTime;
        }
    }

    private void View_BindingContextChanged(object sender, EventArgs e)
    {
        // A context that is not a PayPeriod, null included, leaves the previous item and flag as
        // they were.
        if (View.BindingContext is PayPeriod item)
        {
            PayPeriodItem = item;
            IsCurrentlySelected = PayPeriodItem is not null && CurrentlySelectedPayPeriod is not null &&
                                  PayPeriodItem.StartPayPeriodDateTime ==
                                  CurrentlySelectedPayPeriod.StartPayPeriodDateTime &&
                                  PayPeriodItem.EndPayPeriodDateTime ==
                                  CurrentlySelectedPayPeriod.EndPayPeriodDateTime;
        }
    }
    
    public PayPeriod CurrentlySelectedPayPeriod
    {
        get => (PayPeriod)GetValue(CurrentlySelectedPayPeriodProperty);
        set => SetValue(CurrentlySelectedPayPeriodProperty, value);
    }

    public PayPeriod PayPeriodItem
    {
        get => payPeriodItem;
        set
        {
            payPeriodItem = value;
            // Raised on every set, even when the value is the same.
            OnPropertyChanged(nameof(PayPeriodItem));
        }
    }

    public RelayCommand<PayPeriod> SelectPayPeriodCommand
    {
        get => (RelayCommand<PayPeriod>)GetValue(SelectPayPeriodCommandProperty);
        set => SetValue(SelectPayPeriodCommandProperty, value);
    }

    public bool IsCurrentlySelected
    {
        get => isCurrentlySelected;
        set
        {
            isCurrentlySelected = value;
            OnPropertyChanged(nameof(IsCurrentlySelected));
        }
    }
}

/*
 * A list cell that works out whether the pay period it shows is the selected one. The item comes
 * from the view's binding context, while the selection and a select command come in through
 * bindable properties. IsCurrentlySelected is recomputed whenever either the item or the selection
 * changes. Two periods count as the same when their start and end date-times both match, so a
 * different instance with equal dates still marks the cell as selected.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Models;
using Prism.Commands;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayPeriodSelectionItemCell : ViewCell
    {
        #region Fields
        /// <summary>
        /// Filled only from the view's binding context, never through a bindable property.
        /// </summary>
        PayPeriod payPeriodItem;
        bool isCurrentlySelected;
        #endregion

        #region Bindable Property Generation
        /// <summary>
        /// The default mode is TwoWay, so a binding with no explicit mode also writes values set on
        /// the cell back to its source. Each change runs OnCurrentlySelectedPayPeriodChanged.
        /// </summary>
        public static readonly BindableProperty CurrentlySelectedPayPeriodProperty = BindableProperty.Create("CurrentlySelectedPayPeriod", typeof(PayPeriod), typeof(PayPeriodSelectionItemCell), null, BindingMode.TwoWay, null, OnCurrentlySelectedPayPeriodChanged);
        public static readonly BindableProperty SelectPayPeriodCommandProperty = BindableProperty.Create("SelectPayPeriodCommand", typeof(DelegateCommand<PayPeriod>), typeof(PayPeriodSelectionItemCell), default(DelegateCommand<PayPeriod>), BindingMode.TwoWay);


        private static void OnCurrentlySelectedPayPeriodChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as PayPeriodSelectionItemCell;

            if (control != null)
            {

                // A null item or a null selection gives false. Example: an item for the 1st–15th
                // against another instance dated the 1st–15th gives true; against the 1st–14th it
                // gives false.
                control.IsCurrentlySelected = control.PayPeriodItem != null
                                                       && control.CurrentlySelectedPayPeriod != null
                                                       && control.PayPeriodItem.StartPayPeriodDateTime == control.CurrentlySelectedPayPeriod.StartPayPeriodDateTime
                                                       && control.PayPeriodItem.EndPayPeriodDateTime == control.CurrentlySelectedPayPeriod.EndPayPeriodDateTime;
            }
            
        }
        #endregion
        #region Properties
        public PayPeriod CurrentlySelectedPayPeriod
        {
            get { return (PayPeriod)GetValue(CurrentlySelectedPayPeriodProperty); }
            set  
            {
                // Assigning an equal value returns early, so bindings see no extra notification.
                if (object.Equals(CurrentlySelectedPayPeriod, value))
                {
                    return;
                }

                SetValue(CurrentlySelectedPayPeriodProperty, value);
                OnPropertyChanged(nameof(CurrentlySelectedPayPeriod));
            }
        }
        public PayPeriod PayPeriodItem
        {
            get { return payPeriodItem; }
            set
            {
                if (object.Equals(this.payPeriodItem, value))
                {
                    return;
                }

                this.payPeriodItem = value;
                OnPropertyChanged(nameof(PayPeriodItem));
            }
        }
        public DelegateCommand<PayPeriod> SelectPayPeriodCommand
        {
            get { return (DelegateCommand<PayPeriod>)GetValue(SelectPayPeriodCommandProperty); }
            set
            {
                if (object.Equals(SelectPayPeriodCommand, value))
                {
                    return;
                }

                SetValue(SelectPayPeriodCommandProperty, value);
                OnPropertyChanged(nameof(SelectPayPeriodCommand));
            }
        }
        /// <summary>
        /// Plain backing field, not bindable; the XAML can only follow it through
        /// OnPropertyChanged.
        /// </summary>
        public bool IsCurrentlySelected
        {
            get { return isCurrentlySelected; }
            set
            {
                if (isCurrentlySelected == value)
                {
                    return;
                }

                isCurrentlySelected = value;
                OnPropertyChanged(nameof(IsCurrentlySelected));
            }
        }
        #endregion

        public PayPeriodSelectionItemCell()
        {
            InitializeComponent();

            // The item is read from the inner View's context, so this handler runs each time that
            // context is assigned or replaced.
            this.View.BindingContextChanged += View_BindingContextChanged;
        }

        void View_BindingContextChanged(object sender, EventArgs e)
        {
            // A null or non-PayPeriod context is ignored, and the previous item and selection
            // state stay in place.
            PayPeriod theItem = this.View.BindingContext as PayPeriod;

            if (theItem != null)
            {
                this.PayPeriodItem = theItem;
                // Same test as the static callback. It is repeated here because the item can
                // arrive after the selection was set, and that callback fires only when the
                // selection changes.
                IsCurrentlySelected = PayPeriodItem != null
                                                     && CurrentlySelectedPayPeriod != null
                                                     && PayPeriodItem.StartPayPeriodDateTime == CurrentlySelectedPayPeriod.StartPayPeriodDateTime
                                                     && PayPeriodItem.EndPayPeriodDateTime == CurrentlySelectedPayPeriod.EndPayPeriodDateTime;
            }
        }
    }
}

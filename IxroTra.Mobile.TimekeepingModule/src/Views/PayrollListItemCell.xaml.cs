/*
 * A compiled-XAML list cell with a bindable command typed for PayrollListItemCellViewModel, so the
 * hosting list can bind one command into every cell.
 */
using Prism.Commands;
using IxroTra.Mobile.TimekeepingModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayrollListItemCell : ViewCell
    {
        public PayrollListItemCell()
        {
            InitializeComponent();
        }

        public DelegateCommand<PayrollListItemCellViewModel> OpenPayrollDetailsCommand
        {
            get => (DelegateCommand<PayrollListItemCellViewModel>)GetValue(OpenPayrollDetailsCommandProperty);

            set
            {
                // Static Equals also covers null, so reassigning the same instance or null again
                // skips both SetValue and the notification.
                if (Equals(OpenPayrollDetailsCommand, value))
                {
                    return;
                }
                SetValue(OpenPayrollDetailsCommandProperty, value);
                // The caller name fills in the property name, OpenPayrollDetailsCommand.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The default is null, so there is no command until bound; TwoWay sends a value set on the
        /// cell back to the source.
        /// </summary>
        public static readonly BindableProperty OpenPayrollDetailsCommandProperty =
            BindableProperty.Create(
                nameof(OpenPayrollDetailsCommand),
                typeof(DelegateCommand<PayrollListItemCellViewModel>),
                typeof(PayrollListItemCell),
                null,
                BindingMode.TwoWay);
    }
}

/*
 * A Xamarin.Forms list cell whose bindable property holds a DelegateCommand that takes a
 * WorkOrderTypeItemViewModel, so the command can be supplied through binding; the constructor
 * loads the cell's XAML layout.
 */
using Prism.Commands;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class WorkOrderTypeItem : ViewCell
    {
        /// <summary>
        /// The default is null, and TwoWay mode lets a value set on the cell flow back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty WorkOrderTypeSelectedCommandProperty =
            BindableProperty.Create(
            nameof(WorkOrderTypeSelectedCommand), typeof(DelegateCommand<WorkOrderTypeItemViewModel>),
            typeof(WorkOrderTypeItem), null, BindingMode.TwoWay);

        public DelegateCommand<WorkOrderTypeItemViewModel> WorkOrderTypeSelectedCommand
        {
            get => (DelegateCommand<WorkOrderTypeItemViewModel>)this.GetValue(WorkOrderTypeSelectedCommandProperty);
            set
            {
                // Equal values return early, skipping SetValue and the change notification.
                if (Equals(this.WorkOrderTypeSelectedCommand, value))
                    return;

                this.SetValue(WorkOrderTypeSelectedCommandProperty, value);
                this.OnPropertyChanged();
            }
        }
        public WorkOrderTypeItem()
        {
            // This builds the XAML-defined content of the cell.
            InitializeComponent();
        }
    }
}

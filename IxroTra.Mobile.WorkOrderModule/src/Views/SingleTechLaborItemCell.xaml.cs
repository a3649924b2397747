/*
 * Code-behind for a view cell that shows one technician's labor item and exposes a bindable
 * command for opening its details.
 */
using Prism.Commands;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Strings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
	public partial class SingleTechLaborItemCell : ViewCell
	{
		/// <summary>
		/// The default is null and the binding mode is two-way, so a command set on the cell can
		/// flow back to the bound source.
		/// </summary>
		public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create("OpenDetailsCommand", typeof(DelegateCommand<SingleTechLaborItemViewModel>), typeof(SingleTechLaborItemCell), null, BindingMode.TwoWay);

        public DelegateCommand<SingleTechLaborItemViewModel> OpenDetailsCommand
        {
            set
            {
                // An equal value returns early, which skips SetValue and the change notification.
                // OnPropertyChanged picks up the caller name, OpenDetailsCommand.
                if (Equals(OpenDetailsCommand, value)) return;
                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged();
            }

            get
            {
                return (DelegateCommand<SingleTechLaborItemViewModel>)GetValue(OpenDetailsCommandProperty);
            }
        }

        public SingleTechLaborItemCell()
		{
			InitializeComponent();
		}
	}
}

/*
 * A Xamarin.Forms list cell with a compiled XAML layout that exposes a bindable command property,
 * typed to take this cell's view model as its parameter.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.TimekeepingModule.ViewModels;
using Prism.Commands;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CreateNewTimeRecordListItemCell : ViewCell
	{
		/// <summary>
		/// Defaults to null and binds two-way unless a binding says otherwise, so a value set on
		/// the cell can flow back to its source.
		/// </summary>
		public static readonly BindableProperty AddLaborCommandProperty =
		BindableProperty.Create("AddLaborCommand", typeof(DelegateCommand<CreateNewTimeRecordListItemCellViewModel>), typeof(CreateNewTimeRecordListItemCell), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: null);

		public DelegateCommand<CreateNewTimeRecordListItemCellViewModel> AddLaborCommand
		{
			get { return (DelegateCommand<CreateNewTimeRecordListItemCellViewModel>)GetValue(AddLaborCommandProperty); }
			set
			{
				// Leaves the value unchanged and raises no notification when an equal command is
				// already stored.
				if (Equals(AddLaborCommand, value))
					return;
				SetValue(AddLaborCommandProperty, value);
				OnPropertyChanged("AddLaborCommand");
			}
		}

		public CreateNewTimeRecordListItemCell()
		{
			InitializeComponent();
		}
	}
}

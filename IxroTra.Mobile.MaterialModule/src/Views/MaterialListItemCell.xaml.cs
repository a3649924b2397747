/*
 * A Xamarin.Forms list cell built from compiled XAML, with a bindable command that takes the
 * cell's view model and can be bound from outside the cell.
 */
using Prism.Commands;
using IxroTra.Mobile.MaterialModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.MaterialModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaterialListItemCell : ViewCell
    {
        public DelegateCommand<MaterialListItemCellViewModel> OpenDetailsCommand
        {
            get { return (DelegateCommand<MaterialListItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set
            {
                // Assigning the same command again returns early, so no redundant value store or
                // PropertyChanged is raised.
                if (Equals(OpenDetailsCommand, value))
                {
                    return;
                }

                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// It defaults to null and binds one-way, so the command flows from the binding source into
        /// the cell.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create(
                nameof(OpenDetailsCommand), 
                typeof(DelegateCommand<MaterialListItemCellViewModel>), 
                typeof(MaterialListItemCell), 
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public MaterialListItemCell()
        {
            // Builds the XAML-defined layout before the cell is used.
            InitializeComponent();
        }
    }
}

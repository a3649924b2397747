/*
 * Defines a Xamarin.Forms list cell whose content comes entirely from its compiled XAML.
 */
namespace IxroTra.Mobile.OtherChargesModule.Views
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AddNewOtherChargeItemCellSkeleton : Xamarin.Forms.ViewCell
    {
        public AddNewOtherChargeItemCellSkeleton()
        {
            // Builds the XAML-declared view tree; without this call the cell has no content.
            InitializeComponent();
        }
    }
}

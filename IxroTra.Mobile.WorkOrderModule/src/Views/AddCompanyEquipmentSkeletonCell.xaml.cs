/*
 * Defines a Xamarin.Forms ViewCell whose layout comes from its companion XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views {
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AddCompanyEquipmentSkeletonCell : global::Xamarin.Forms.ViewCell {
        
        public AddCompanyEquipmentSkeletonCell() {
            // Builds the XAML-declared views; without this call the cell stays empty.
            this.InitializeComponent();
        }
    }
}

using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Materials.ViewModels;

namespace IxroTra.Modules.Materials.Views.CustomControl
{
    public partial class WarehouseListPage : BasePage
    {
        public WarehouseListPage()
        {
            InitializeComponent();
        }

        public override bool OnBackButtonPressedCallback()
        {
            //Override the back button click and execute the same behavior of close button
            (BindingContext as WarehouseListViewModel)?.CloseImageClickedCommand.Execute(null);

            // Returning true marks the press handled, so default back navigation is suppressed
            // even when no view model is bound.
            return true;
        }
    }
}

using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.ListView;
using System.Runtime.CompilerServices;
using IxroTra.MVVM.Views.Base;
using IxroTra.Commons.Extensions;

namespace IxroTra.Modules.Timekeeping.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayrollDetailListPage : BasePage
{
    /// <summary>
    /// Initializes mycomponent and sets the data context to the view.
    /// </summary>
    public PayrollDetailListPage()
	{
        InitializeComponent();
            // layoutRoot is only assigned by InitializeComponent, so setting its binding context
            // must come after that call.
            this.layoutRoot.BindingContext = this.ViewModel;
    }
}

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
        // The page's BindingContext (its view model, set on navigation) flows to the whole
        // layout, so no element needs its own.
    }
}

using Prism.Navigation.Xaml;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Timekeeping.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayrollLandingPage : BasePage
{
    #region Constructor
    public PayrollLandingPage()
    {
        // Builds the compiled XAML layout; page behaviour comes from BasePage.
        InitializeComponent();
    }
    #endregion
}

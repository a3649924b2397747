using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class CreateNewWOLandingPage : BasePage
{
    public CreateNewWOLandingPage()
    {
        // Shimmer handling comes from BasePage and is not started in this constructor.
        InitializeComponent();
    }
}

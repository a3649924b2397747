using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;

namespace IxroTra.Modules.Workorder.Views;

public partial class LaborLandingPage : BasePage
{
public LaborLandingPage()
{
// Loads the XAML layout; named elements stay null until this runs.
InitializeComponent();
}
}

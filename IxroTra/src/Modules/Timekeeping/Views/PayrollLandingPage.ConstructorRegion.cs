using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Timekeeping.Views;

public partial class PayrollLandingPage : BasePage
{
    #region Constructor
    #endregion
}

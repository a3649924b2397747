using Prism.Navigation;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class OtherChargesLandingPage : BasePage
{

    #region Constructors

    #endregion
}

using Prism.Navigation;
using IxroTra.Commons.Interfaces;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Renderers;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class OtherChargesLandingPage : BasePage
{

    #region Constructors

    #endregion
}

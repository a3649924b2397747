using Prism.Navigation;
using IxroTra.Commons.Interfaces;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Renderers;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class OtherChargesLandingPage : BasePage
{

    #region Constructors

    /// <summary>
    /// Code-behind only builds the XAML tree; behaviour for this page lives outside this file.
    /// </summary>
    public OtherChargesLandingPage()
    {

        // Must run first so XAML-declared controls exist before anything touches them.
        InitializeComponent();

    }

    #endregion
}

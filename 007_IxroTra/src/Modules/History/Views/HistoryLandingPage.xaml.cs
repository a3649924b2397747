using System;
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.History.Views;

public partial class HistoryLandingPage : BasePage
{
    #region Methods

    private protected virtual void Page_SizeChanged(object sender, EventArgs e)
    {
        ResponsiveUiManager?.ManageUiVisibilityChange();
    }

    #endregion
}

using System;
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.History.Views;

public partial class HistoryLandingPage : BasePage
{
    public HistoryLandingPage()
    {
        InitializeComponent();
        HistoryListView.ItemTemplate = HistoryItemTemplate;
    }

    #region Methods

    private protected virtual void Page_SizeChanged(object sender, EventArgs e)
    {
        // The page lays itself out again at its new size; this app has no responsive UI manager of
        // its own to tell.
        InvalidateMeasure();
    }

    #endregion
}

/*
 * Code-behind for a BasePage whose constructor loads its XAML-declared controls.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class SelectNewWOStatusPage : BasePage
{
    public SelectNewWOStatusPage()
    {
        InitializeComponent();
    }
}

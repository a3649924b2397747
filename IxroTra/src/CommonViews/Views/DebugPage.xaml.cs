/*
 * Code-behind that only builds the debug page from its XAML.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.CommonViews.Views;

public partial class DebugPage : BasePage
{
    public DebugPage()
    {
        InitializeComponent();
    }
}

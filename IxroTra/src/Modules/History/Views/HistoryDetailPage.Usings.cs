using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using IxroTra.Models;

namespace IxroTra.Modules.History.Views;

public partial class HistoryDetailPage : BasePage
{
}

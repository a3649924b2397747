using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using IxroTra.Models;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureTaskListPage : IxroTra.MVVM.Views.Base.BasePage
{
}

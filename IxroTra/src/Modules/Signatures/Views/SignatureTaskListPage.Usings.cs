using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using IxroTra.Models;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureTaskListPage : IxroTra.MVVM.Views.Base.BasePage
{
}

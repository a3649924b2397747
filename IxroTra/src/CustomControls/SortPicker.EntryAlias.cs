using Entry = IxroTra.CustomControls.STMEntry;
using System.Windows.Input;
using IxroTra.Commons.Enums;

namespace IxroTra.CustomControls;

public partial class SortPicker : ContentView
{

}

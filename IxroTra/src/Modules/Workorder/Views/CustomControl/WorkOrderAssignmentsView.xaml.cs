/*
 * Code-behind for a MAUI ContentView that only loads its layout from XAML and adds no logic.
 */
using Microsoft.Maui.Controls;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;
using System.Runtime.CompilerServices;

namespace IxroTra.Modules.Workorder.Views.CustomControl
{
    public partial class WorkOrderAssignmentsView : ContentView
    {
        public WorkOrderAssignmentsView()
        {
            // Builds the child elements declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}

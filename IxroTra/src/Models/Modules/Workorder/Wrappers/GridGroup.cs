/*
 * Holds a keyed group of MaterialWrapper items with a separate deviation-log item and flag; the
 * toolkit generates change-notifying properties from the marked fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;

namespace IxroTra.Models.Modules.Workorder.Wrappers
{
    public partial class GridGroup : ObservableObject
    {
        /// <summary>
        /// Key is a plain auto-property, so changing it raises no notification.
        /// </summary>
        public object Key { get; set; }
        [ObservableProperty]
        public bool hasDeviationLogs;
        [ObservableProperty]
        public MaterialWrapper deviationLog;
        [ObservableProperty]
        public ObservableCollection<MaterialWrapper> items;
    }
}

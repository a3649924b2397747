using System;
using Microsoft.Maui.Controls;
using IxroTra.Commons.Models;
using IxroTra.Modules.Timekeeping.Models;
using IxroTra.Modules.Timekeeping.ViewModels;

namespace IxroTra.Modules.Timekeeping.Views
{
    public class PayrollDetailDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Set from XAML; if left unset, the selector returns null for those items.
        /// </summary>
        public DataTemplate WorkOrderTimeTemplate { get; set; }

        public DataTemplate NonWorkOrderTimeTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is PayrollDetailItemCellViewModel cell)
            {
                switch (cell.Type)
                {
                    case TimekeepingType.WorkOrderTime:
                        return WorkOrderTimeTemplate;
                    default:
                    case TimekeepingType.NonWorkOrderTime:
                        // Any cell type not listed, including values added to
                        // TimekeepingType later, gets the non-work-order layout; only
                        // work order time maps to the work-order one.
                        return NonWorkOrderTimeTemplate;
                }
            }
            // Items that are not payroll cells, including null, fall back to the work-order
            // layout.
            return WorkOrderTimeTemplate;
        }
    }
}

/*
 * Chooses one of two settable cell templates for each payroll detail row in a list, based on the
 * item's Type.
 */
using System;
using IxroTra.Mobile.TimekeepingModule.ViewModels;
using Xamarin.Forms;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    public class PayrollDetailDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate WorkOrderTimeTemplate { get; set; }

        public DataTemplate NonWorkOrderTimeTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is PayrollDetailItemCellViewModel viewModel)
            {
                // Every Type other than WorkOrderTime gets the non-work-order template.
                if (viewModel.Type != PayrollDetailItemType.WorkOrderTime)
                {
                    return NonWorkOrderTimeTemplate;
                }
                else
                {
                    return WorkOrderTimeTemplate;
                }
            }
            else
            {
                // Items of any other class fall back to the work-order template.
                return WorkOrderTimeTemplate;
            }
        }
    }
}

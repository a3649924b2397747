/*
 * Wraps a work order type as a selectable list row, copying its code, description and approval
 * flag, while the toolkit generates an observable IsSelected from the field.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using System;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderTypeItemViewModel : ObservableObject
    {
        [ObservableProperty]
        public bool isSelected;
        public string? Description { get; set; }
        public string? TypeCode { get; set; }
        public bool IsApproved { get; set; }

        /// <summary>
        /// For a null type every property keeps its default, so IsSelected stays false even when
        /// true is passed.
        /// </summary>
        public WorkOrderTypeItemViewModel(WorkOrderType? workOrderType, bool isSelected = false)
        {
            if (workOrderType != null)
            {
                TypeCode = workOrderType.TypeCode;
                Description = workOrderType.Description;
                IsApproved = workOrderType.IsApproved;
                IsSelected = isSelected;
            }
        }
    }
}

/*
 * Wraps one timekeeping record as an observable payroll list cell, copying its date, hours and pay
 * types and building a comma-separated pay type label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Commons.Extensions;

namespace IxroTra.Modules.Timekeeping.ViewModels;

public partial class PayrollListItemCellViewModel : ObservableObject
{
    [ObservableProperty]
    public DateTime timekeepingDate;

    [ObservableProperty]
    public double hoursWorked;

    [ObservableProperty]
    public List<IxroTra.Models.PayType> payTypes;

    [ObservableProperty]
    public string payTypesAvailableInCurrentTimekeeping;

    [ObservableProperty]
    public bool isLaborExists;

    public PayrollListItemCellViewModel(Commons.Models.Timekeeping timekeeping)
    {
        TimekeepingDate = timekeeping.TimekeepingDate;
        HoursWorked = timekeeping.HoursWorked;
        PayTypes = timekeeping.PayTypes;

        // With no pay types the label stays unset (null).
        if(PayTypes.Any())
        {
            // A pay type shows its code when its description is empty, and repeated labels appear
            // once, e.g. "Regular", "Regular" and a blank-described "OT" give "Regular, OT".
            PayTypesAvailableInCurrentTimekeeping = string.Join(", ", PayTypes
                   .OrderForDisplay()
                   .Select(p => string.IsNullOrEmpty(p.PayTypeDescription) ? p.PayTypeCode : p.PayTypeDescription)
                   .Distinct());
        }
    }
}

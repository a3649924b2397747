/*
 * Builds one payroll list row from a timekeeping record, joining its pay type labels into a single
 * comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Models;

namespace IxroTra.Mobile.TimekeepingModule.ViewModels
{
  public class PayrollListItemCellViewModel
  {
    public DateTime TimekeepingDate { get; set; }
    public double HoursWorked { get; set; }
    public List<PayType> PayTypes { get; set; }
    public string PayTypesAvailableInCurrentTimekeeping { get; set; }
    public bool IsLaborExists { get; set; }

    public PayrollListItemCellViewModel(Timekeeping timekeeping)
    {
      TimekeepingDate = timekeeping.TimekeepingDate;
      HoursWorked = timekeeping.HoursWorked;
      PayTypes = timekeeping.PayTypes;

      // With no pay types, the label string stays null rather than empty.
      if (PayTypes.Any())
      {
        // Each label falls back to the code when the description is null or empty, and Distinct
        // keeps only the first of any repeated labels, in display order.
        PayTypesAvailableInCurrentTimekeeping = string.Join(", ", PayTypes.OrderForDisplay()
          .Select(p => string.IsNullOrEmpty(p.PayTypeDescription) ? p.PayTypeCode : p.PayTypeDescription)
          .Distinct());
      }
    }
  }
}

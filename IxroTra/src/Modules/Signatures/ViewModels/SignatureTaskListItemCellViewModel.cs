/*
 * Wraps one work order task and its billing detail for a signature list cell, and exposes task,
 * quantity and equipment text along with a rounded invoice amount and a unit price string. Every
 * value is read live from the wrapped objects except InvoiceAmount, which is fixed at
 * construction.
 */
using System;
using System.Globalization;
using IxroTra.Models;

namespace IxroTra.Modules.Signatures.ViewModels;

public class SignatureTaskListItemCellViewModel : IDisposable
{
    public bool IsConnectivityExists { get; set; }
    public WorkOrderTask WorkOrderTask { get; set; }
    public BillingDetail TaskBillingDetail { get; set; }
    public double InvoiceAmount { get; set; }
    public string TaskCode => WorkOrderTask.TaskItem?.TaskCode;
    public string TaskDescription => WorkOrderTask.TaskItem?.TaskDescription;
    /// <summary>
    /// A missing task or quantity converts to 0, which also suppresses the price text.
    /// </summary>
    public double Quantity => Convert.ToDouble(WorkOrderTask?.Quantity);
    public string SiteEquipmentCode => WorkOrderTask?.SiteEquipmentCode;
    public string SiteEquipmentDescription => WorkOrderTask?.SiteEquipment?.Description;
    public string PricingInfo => CalculatePriceInfo();
    /// <summary>
    /// Editable only when the task item exists and is flat rate.
    /// </summary>
    public bool CanEdit => WorkOrderTask?.TaskItem == null ? false : WorkOrderTask.TaskItem.IsFlatRate;

    public SignatureTaskListItemCellViewModel(WorkOrderTask workOrderTask, BillingDetail taskBillingDetail)
    {
        WorkOrderTask = workOrderTask;
        TaskBillingDetail = taskBillingDetail;
        // Rounded to cents with halves away from zero; no billing detail gives 0.
        InvoiceAmount = TaskBillingDetail != null
            ? Math.Round(Convert.ToDouble(TaskBillingDetail.Amount), 2, MidpointRounding.AwayFromZero)
            : 0;
    }

    /// <summary>
    /// The unit rate is the billed amount divided by the quantity, rounded to cents and formatted
    /// as US dollars with the minus sign after the symbol. For example, amount 25 and quantity 3
    /// give 8.333..., which rounds to 8.33 and returns " x $8.33". With no billing detail, or a
    /// quantity of 0 or less, the result is an empty string, which also avoids dividing by zero.
    /// </summary>
    private string CalculatePriceInfo()
    {
        var cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
        cultureInfo.NumberFormat.CurrencyNegativePattern = 2;

        string price = string.Empty;

        if (WorkOrderTask != null && TaskBillingDetail != null && Quantity > 0)
        {
            double rate = Convert.ToDouble(TaskBillingDetail.Amount) / Quantity;
            rate = Math.Round(rate, 2, MidpointRounding.AwayFromZero);
            price = string.Format(cultureInfo, "{0:C}", rate);
        }

        if (string.IsNullOrEmpty(price))
            return price;

        return " x " + price;
    }

    public void Dispose()
    {
        WorkOrderTask = null;
        TaskBillingDetail = null;
    }
}

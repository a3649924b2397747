using EvveRelDTO;

namespace IxroTra.DemoData;

/// <summary>
/// The billing header the signature and payment screens show for a demo work order: one billing
/// detail per unbilled labor, company equipment use, material, other charge and task, priced with
/// the demo rates, and sales tax on the materials.
/// </summary>
public static class DemoBillingHeader
{
    public const decimal LaborRate = 95m;
    public const decimal CompanyEquipmentRate = 60m;
    public const decimal SalesTaxRate = 0.08m;

    private static readonly Dictionary<string, decimal> OtherChargePrices = new(StringComparer.OrdinalIgnoreCase)
    {
        ["TRIP"] = 75m,
        ["DISP"] = 40m
    };
    private const decimal DefaultOtherChargePrice = 50m;

    /// <summary>
    /// From the demo records the demo server holds for the work order.
    /// </summary>
    public static BillingHeader GetBillingHeaderForDemoRecordDTO(Guid workOrderId)
    {
        var details = new List<BillingDetail>();
        details.AddRange(DemoLabor.LaborList.Where(l => l.WorkOrderId == workOrderId && !l.Billed)
            .Select(l => Detail(l.Id, l.HoursBilled * LaborRate, "labor")));
        details.AddRange(DemoLabor.LaborList.Where(l => l.WorkOrderId == workOrderId && !l.Billed && l.CompanyEquipmentHours > 0)
            .Select(l => Detail(l.Id, l.CompanyEquipmentHours * CompanyEquipmentRate, "companyEquipment")));
        details.AddRange(DemoMaterial.MaterialList.Where(m => m.WorkOrderId == workOrderId && !m.Billed)
            .Select(m => Detail(m.Id, m.Extension, "material")));
        details.AddRange(DemoOtherCharges.OtherChargesList.Where(o => o.WorkOrderId == workOrderId && !o.Billed)
            .Select(o => Detail(o.Id, OtherChargePrice(o.OtherChargeItem?.OtherCostItemCode), "othercharge")));
        details.AddRange(DemoWorkOrderTask.TaskList.Where(t => t.WorkOrderId == workOrderId && !t.IsBilled)
            .Select(t => Detail(t.Id, t.TotalPrice, "task")));
        return Header(workOrderId, details);
    }

    /// <summary>
    /// From the unbilled records stored on the device (IxroTra.Models Labor, Material, OtherCharge
    /// and WorkOrderTask), so the demo shows what the technician entered. A labor record can bring
    /// labor and company equipment; each record and kind is billed once.
    /// </summary>
    public static BillingHeader GetBillingHeaderForDemoLaborFromLaborTable(Guid workOrderId, IEnumerable<object> unbilledRecords)
    {
        var details = new List<BillingDetail>();
        foreach (var record in unbilledRecords ?? Enumerable.Empty<object>())
        {
            switch (record)
            {
                case IxroTra.Models.Labor labor:
                    if (labor.Hours > 0)
                        details.Add(Detail(labor.Id, (decimal)labor.Hours * LaborRate, "labor"));
                    if (labor.CompanyEquipmentHours > 0)
                        details.Add(Detail(labor.Id, labor.CompanyEquipmentHours * CompanyEquipmentRate, "companyEquipment"));
                    break;
                case IxroTra.Models.Material material:
                    details.Add(Detail(material.Id, material.Extension != 0 ? material.Extension : material.Quantity * material.UnitPrice, "material"));
                    break;
                case IxroTra.Models.OtherCharge otherCharge:
                    details.Add(Detail(otherCharge.Id, OtherChargePrice(otherCharge.OtherCostItemCode), "othercharge"));
                    break;
                case IxroTra.Models.WorkOrderTask task:
                    details.Add(Detail(task.Id, task.TotalPrice, "task"));
                    break;
            }
        }

        var distinct = details.GroupBy(d => (d.Id, d.Type)).Select(g => g.First()).ToList();
        return Header(workOrderId, distinct);
    }

    private static decimal OtherChargePrice(string code) =>
        code != null && OtherChargePrices.TryGetValue(code, out var price) ? price : DefaultOtherChargePrice;

    private static BillingDetail Detail(Guid id, decimal amount, string type) =>
        new BillingDetail { Id = id, Amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero), Type = type };

    private static BillingHeader Header(Guid workOrderId, List<BillingDetail> details)
    {
        var materialTotal = details.Where(d => d.Type == "material").Sum(d => d.Amount);
        return new BillingHeader
        {
            WorkOrderId = workOrderId,
            BillingDetails = details,
            Taxes = new List<BillingTax>
            {
                new BillingTax { Amount = Math.Round(materialTotal * SalesTaxRate, 2, MidpointRounding.AwayFromZero), Description = "Sales tax", Type = "material" }
            }
        };
    }
}

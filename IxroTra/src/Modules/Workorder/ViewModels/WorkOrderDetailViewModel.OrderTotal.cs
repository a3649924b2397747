/*
 * Computes the payment total for a work order's signature step: billing detail lines count only
 * when their ServerId matches an item still listed as unbilled in the signature information, each
 * line is rounded to cents, and the category sums plus saved taxes are written to PaymentTotal.
 */
using System.Collections.ObjectModel;
using Prism.Navigation;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Modules.Workorder.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Models;
using System;
using System.Linq;
using Microsoft.Maui.Networking;

namespace IxroTra.Modules.Workorder.ViewModels;
public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    private void GetOrderTotal()
    {
        // When either source is missing the method returns without touching PaymentTotal, so any
        // earlier value stays shown.
        if (_signatureInformation != null && _billingHeader != null)
        {
            var savedTaxes = new ObservableCollection<BillingTax>(_billingHeader?.Taxes);
            var salaryLabors = _signatureInformation?.UnbilledLabors;
            var companyEquipematLabors = _signatureInformation?.UnbilledCompanyEquipments;
            // Each amount is rounded to two places before summing, with midpoints moving away from
            // zero, so 0.125 becomes 0.13.
            var laborTotal = _billingHeader.BillingDetails
                            .Where(b => b.Type == "labor" && salaryLabors.Any(l => l.Id == b.ServerId))
                            .Sum(b => Math.Round(Convert.ToDouble(b.Amount),2,MidpointRounding.AwayFromZero));
            var companyEquipmentTotal = _billingHeader.BillingDetails
                .Where(b => b.Type == "companyEquipment" && companyEquipematLabors.Any(l => l.Id == b.ServerId))
                .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
            // Materials are not filtered by type or unbilled id here; their total comes from a
            // separate calculation.
            var materialTotal = CalculateMaterialInvoiceTotal();
            var otherchargeTotal = _billingHeader.BillingDetails
                .Where(b => b.Type == "othercharge" && _signatureInformation.UnbilledOtherCharges.Any(l => l.Id == b.ServerId))
                .Sum(b => Math.Round(Convert.ToDouble(b.Amount),2, MidpointRounding.AwayFromZero));
            var taskTotal = _billingHeader.BillingDetails
                .Where(b => b.Type == "task" && _signatureInformation.UnbilledTasks.Any(l => l.Id == b.ServerId))
                .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));

            // Tax amounts are added unrounded, unlike the detail lines.
            var taxTotal = savedTaxes.Sum(t => Convert.ToDouble(t.Amount));
            var totalWithoutTax = laborTotal + materialTotal + otherchargeTotal + companyEquipmentTotal + taskTotal;
            PaymentTotal = (totalWithoutTax + taxTotal);

        }
    }
}

/*
 * Computes the payment total for the current work order and applies the results that selection
 * list pages return to the work order detail view model. UpdateBillingInformation stores a
 * matching billing header and, on the main thread, sums the billing lines that match unbilled
 * items in _signatureInformation, adds the material total and the taxes, and writes the result to
 * PaymentTotal. OnNavigatedToAsync acts only on back navigation and reads the "ListParameter"
 * entry from _navParameters rather than from its own argument. Depending on the selection list
 * type, it updates the status or the customer through WorkOrderService, or sets the phase and cost
 * type fields, and then starts a background push.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        private async Task UpdateBillingInformation(BillingHeader billingHeader)
        {
            try
            {
                // The header is used only when the device is online, the user may view pricing and
                // the header belongs to this work order; otherwise PaymentTotal is left as it was.
                if (ConnectionService.IsOnline() && UserPermission != null && UserPermission.CanViewPricing &&
                    billingHeader != null && billingHeader.WorkOrderId == WorkOrderId)
                {
                    // The lambda reads this field rather than the parameter, so it uses whatever
                    // header is stored when it runs.
                    _billingHeader = billingHeader;

                    MainThreadHelper.BeginInvokeOnMainThread(() =>
                    {
                        // Totals are computed only once signature information is loaded as well;
                        // without it PaymentTotal keeps its previous value.
                        if (_signatureInformation != null && _billingHeader != null)
                        {
                            var BillingTaxes = new ObservableCollection<BillingTax>(_billingHeader?.Taxes);
                            var unbilledLabors = _signatureInformation?.UnbilledLabors;
                            // A billing line counts only if its Type matches the literal exactly
                            // and its ServerId equals the Id of an unbilled item. Each amount is
                            // rounded to 2 decimals away from zero before summing, so lines of
                            // 12.125 and 3.375 give 12.13 + 3.38 = 15.51.
                            double laborTotal = _billingHeader.BillingDetails.Where(b => b.Type == "labor" && unbilledLabors.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                            var unbilledCompanyEquipments = _signatureInformation?.UnbilledCompanyEquipments;
                            double equipmentTotal = _billingHeader.BillingDetails.Where(b => b.Type == "companyEquipment" && unbilledCompanyEquipments.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                            // The material total comes from a separate method and gets no per-line
                            // rounding here.
                            double materialTotal = CalculateMaterialInvoiceTotal();
                            double otherChargeTotal = _billingHeader.BillingDetails.Where(b => b.Type == "othercharge" && _signatureInformation.UnbilledOtherCharges.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                            double taskTotal = _billingHeader.BillingDetails.Where(b => b.Type == "task" && _signatureInformation.UnbilledTasks.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                            var total = (laborTotal + materialTotal + otherChargeTotal + equipmentTotal + taskTotal);
                            // Tax amounts are added unrounded after the line totals, so a total of
                            // 15.51 with a 1.2 tax gives a PaymentTotal of 16.71.
                            double serviceTaxValue = BillingTaxes.Sum(t => Convert.ToDouble(t.Amount));
                            PaymentTotal = total + serviceTaxValue;
                        }
                    }
                    );

                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(WorkOrderDetailViewModel)} - {nameof(UpdateBillingInformation)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Errors are caught and discarded, so a failing service call ends the processing silently
        /// and skips the background push.
        /// </summary>
        public async Task OnNavigatedToAsync(INavigationParameters parameters)
        {
            try
            {
                if (IsBackNavigation(_navParameters))
                {
                    if (_navParameters != null && _navParameters.Any(p => p.Key == "ListParameter"))
                    {
                        // The value is read as SelectionListParameters; if it is not that type,
                        // Parameters is null and nothing below runs.
                        _navParameters.TryGetValue("ListParameter", out SelectionListParameters? Parameters);
                        if (Parameters != null)
                        {
                            if (Parameters?.SelectionListType == Commons.Enums.SelectionListType.WORKORDERSTATUS && WorkOrderData != null)
                            {
                                // A release-from-hold request takes priority over any status
                                // picked in the list.
                                if (Parameters?.SetReleaseFromHold == true)
                                {
                                    await WorkOrderService?.ReleaseFromHoldStatus(WorkOrderData.Id);
                                    //Show a message when offline
                                    if (NetworkConnectivityService != null && LocalNotificationService != null && !NetworkConnectivityService.HasNetworkAccess)
                                    {
                                        LocalNotificationService.ShowSnackNotification(WorkOrderLocalization.OnHold_OfflineMessage, string.Empty, null, 5, ColorsHelper.BritetecOrange500);
                                    }

                                }
                                else if (Parameters?.SelectedListItemsForBack != null)
                                {
                                    // Only a Status result is applied; a selection of any other
                                    // type is ignored.
                                    if (Parameters?.SelectedListItemsForBack is Status workOrderStatus)
                                    {
                                        await WorkOrderService.UpdateWorkOrderStatus(WorkOrderData.Id, workOrderStatus);
                                    }
                                }
                            }
                            if (Parameters?.SelectionListType == SelectionListType.CUSTOMER && WorkOrderData != null)
                            {
                                if (Parameters?.SelectedListItemsForBack is Customer selectedCustomer)
                                {
                                    // The service is called only when the customer code changes,
                                    // so picking the current customer again does nothing.
                                    if (CurrentCustomer?.CustomerCode != selectedCustomer.CustomerCode)
                                    {
                                        await WorkOrderService.UpdateWorkOrderCustomer(WorkOrderData.Id, selectedCustomer);
                                    }
                                }
                            }
                            if (Parameters.SelectedListItemsForBack != null)
                            {
                                if (Parameters.SelectionListType == SelectionListType.LABOR_PHASE || Parameters.SelectionListType == SelectionListType.EQUIPMENT_PHASE || Parameters.SelectionListType == SelectionListType.PhaseForPhaseCostType)
                                {
                                    // If the returned item is not a Phase, the `as` cast yields
                                    // null and the cost type code and description are cleared.
                                    PhaseDetail = Parameters.SelectedListItemsForBack != null ? Parameters.SelectedListItemsForBack as Phase : PhaseDetail;
                                    CostTypeCode = PhaseDetail?.CostTypeCode;
                                    CostTypeDescription = PhaseDetail?.CostTypeDescription;
                                }
                            }
                            else if (Parameters.InitialSelectedItems != null && Parameters.InitialSelectedItems.Count == 0)
                            {
                                if (Parameters.SelectionListType == SelectionListType.LABOR_PHASE || Parameters.SelectionListType == SelectionListType.EQUIPMENT_PHASE || Parameters.SelectionListType == SelectionListType.PhaseForPhaseCostType)
                                {
                                    PhaseDetail = null;
                                    DefaultPhaseForLabor = new Phase { CostTypeCode = null };
                                    CostTypeCode = null;
                                    CostTypeDescription = null;
                                }
                            }
                            else if (Parameters.SelectionListType == SelectionListType.LABOR_PHASE || Parameters.SelectionListType == SelectionListType.EQUIPMENT_PHASE || Parameters.SelectionListType == SelectionListType.PhaseForPhaseCostType)
                            {
                                //maintain the phase even when the user doesn't select phase in list
                                PhaseDetail = Parameters.InitialSelectedItems[0] as Phase;
                                if (PhaseDetail != null)
                                {
                                    // A default labor phase is recorded only for an entry that has
                                    // the default labor cost type and no phase code, that is, a
                                    // cost-type-only choice.
                                    if (PhaseDetail.CostTypeCode == AppSettingService.CurrentAuthorities?.DefaultLaborCostType
                                            && string.IsNullOrEmpty(PhaseDetail.PhaseCode))
                                    {
                                        DefaultPhaseForLabor = new Phase { CostTypeCode = PhaseDetail?.CostTypeCode, CostTypeDescription = PhaseDetail?.CostTypeDescription };
                                        CostTypeCode = PhaseDetail?.CostTypeCode;
                                        CostTypeDescription = PhaseDetail?.CostTypeDescription;
                                    }
                                }
                            }
                        }
                        Parameters = null;
                    }
                    // The push starts on every back navigation, whether or not a list result was
                    // present.
                    SyncManager.StartBackgroundPush(true);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}

/*
 * Loads one work order and fills the detail page's display properties from it, using localized
 * placeholders where fields are empty. InitializeInternal fetches the work order and resolves its
 * status, then queries the work order service one call at a time for counts, phase-selection flags
 * and sync-error flags. It checks the token between stages. If no work order is found, the display
 * properties are reset to fixed defaults instead. It then may queue a background pull request and
 * enables dialing on phones, and it logs exceptions rather than rethrowing them.
 */
using Prism.Commands;
using Prism.Navigation;
using IxroTra.Mobile.Common.App;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.BusinessRule.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
	public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
	{
		/// <summary>
		/// currentAssignmentId is matched against each assignment's WorkOrderClientId to pick
		/// CurrentAssignment, and doSync decides whether a pull request is sent once loading
		/// finishes.
		/// </summary>
		private async Task InitializeInternal(int currentAssignmentId, int workOrderClientId, CancellationToken token, bool userRequested, bool doSync)
		{
			try
			{
				WorkOrder = await WorkOrderService.GetWorkOrderAsync(workOrderClientId, token).ConfigureAwait(false);

				// Becomes true only on the release-hold path and is passed on to the pull request
				// near the end.
				bool forceWorkOrderPull = false;

				token.ThrowIfCancellationRequested();

				if (WorkOrder != null)
				{
					CurrentCustomer = WorkOrder?.Customer;
                    CurrentAssignment = WorkOrder?.Assignments.Find(a => a.WorkOrderClientId == currentAssignmentId);

					// Status sources are tried in order: release hold, then the Status object,
					// then the StatusFlag text; if none applies, CurrentStatus and StatusFlag keep
					// whatever values they already had.
					if (WorkOrder.ReleaseHold)
					{
						StatusFlag = WorkOrderLocalization.Release_FromHold;

						forceWorkOrderPull = true;
					}
					else if (WorkOrder?.Status != null)
					{
						CurrentStatus = await StatusService.GetStatusAsync(WorkOrder.Status.StatusCode, token);
						StatusFlag = WorkOrder.Status.StatusCodeDescription;
					}
					else if (!string.IsNullOrEmpty(WorkOrder.StatusFlag))
					{
						CurrentStatus = await StatusService.GetStatusByDescriptionAsync(WorkOrder.StatusFlag, token);
						StatusFlag = WorkOrder.StatusFlag;
					}

					// IsLoading is cleared before the many awaited count queries below, so header
					// fields are set while the counts are still loading.
					IsLoading = false;

					WorkOrderCode = WorkOrder.WorkOrderCode;
					// A blank customer shows the placeholder; otherwise a missing Customer leaves
					// CustomerName null.
					CustomerName = !WorkOrder.CustomerBlank ? CurrentCustomer?.CustomerName : WorkOrderLocalization.WorkOrder_NoCustomer;
					ContactName = WorkOrder.ContactName;
					ContactPhone = WorkOrder.ContactPhone;
					IsJobWorkOrder = WorkOrder.JobWorkOrder;
					SiteCode = WorkOrder.JobSiteId;

					// The placeholder is used only when both are empty; a phone with no name
					// leaves ContactName empty.
					if (string.IsNullOrEmpty(ContactName) && string.IsNullOrEmpty(ContactPhone))
					{
						ContactName = WorkOrderLocalization.NoContactNamePhonePlaceHolder;
					}

					// Job work orders take name and address from Job and others from Site, but the
					// alert note below always comes from Site.
					SiteName = WorkOrder.JobWorkOrder ? WorkOrder.Job?.JobDescription : WorkOrder.Site?.SiteName;
					SiteAddress = WorkOrder.JobWorkOrder ? WorkOrder.Job?.Address : WorkOrder.Site?.Address;
					SiteCityAndState = WorkOrder.JobWorkOrder ? WorkOrder.Job?.CityAndState : WorkOrder.Site?.CityAndState;
					SiteAlertNote = !String.IsNullOrEmpty(WorkOrder.Site?.AlertNote) ? WorkOrder.Site?.AlertNote : String.Empty;
					DisplaySiteAlertNote = !(String.IsNullOrEmpty(SiteAlertNote) || WorkOrder.Site == null) ? WorkOrder.Site.DisplaySiteAlertNote : false;

					if (string.IsNullOrEmpty(SiteAddress) && string.IsNullOrEmpty(SiteCityAndState))
					{
						SiteAddress = WorkOrderLocalization.NoSiteLocationPlaceHolder;
					}

					// Example: assignments of 2.5 and 1.5 hours sum to 4 and display "4.00"; a sum
					// of 0 or no assignments falls back to the work order's own ProjectedHours.
					var projectedHours = WorkOrder?.Assignments?.Sum(x => x.ProjectedHours);
					projectedHours = projectedHours.HasValue && projectedHours.Value > 0 ? projectedHours : WorkOrder?.ProjectedHours;
					BudgetedHoursDisplay = projectedHours.HasValue && projectedHours.Value > 0 ? $"{projectedHours.Value:#.00}" : "0.00";
					// MinValue marks an assignment with no schedule, which shows the default
					// placeholder.
					if (CurrentAssignment != null && !CurrentAssignment.ScheduledDateTime.Equals(DateTimeOffset.MinValue))
					{
						var scheduledDate = CurrentAssignment.ScheduledDateTime.DateTime;

						// With no schedule time, only the date is shown; otherwise the time comes
						// before the date.
						if (!CurrentAssignment.ScheduleTimeEmpty)
						{
							AppointmentTimeDisplay = $@"{string.Format(TimeFormat, scheduledDate)} {string.Format(WorkOrderLocalization.DateFormat, scheduledDate)}";
						}
						else
						{
							AppointmentTimeDisplay = string.Format(WorkOrderLocalization.DateFormat, scheduledDate);
						}
					}
					else
					{
						AppointmentTimeDisplay = WorkOrderLocalization.DefaultTimePlaceHolder;
					}

					// Stops here before the long run of service queries if loading was cancelled.
					token.ThrowIfCancellationRequested();

					SummaryNote = string.IsNullOrEmpty(WorkOrder?.SummaryNote) ? WorkOrderLocalization.NoSummaryPlaceHolder : WorkOrder?.SummaryNote;
					CustomerPONumber = string.IsNullOrEmpty(WorkOrder?.CustomerPONumber) ? WorkOrderLocalization.NoCustomerPOPlaceHolder : WorkOrder?.CustomerPONumber;
					IsCustomerPOAvailable = string.IsNullOrEmpty(WorkOrder?.CustomerPONumber) == false;

					// Labor with PayType "EU" is left out here and counted under company equipment
					// hours below.
					LaborHours = WorkOrder?.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;
					// These queries use WorkOrderId rather than the workOrderClientId parameter.
					LaborNeedsPhaseSelection = await WorkOrderService.HasLaborWithoutPhase(WorkOrderId, token).ConfigureAwait(false);
					NotesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderNotesCount(WorkOrderId, token).ConfigureAwait(false));
					ImagesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderDocumentsCount(WorkOrderId, token).ConfigureAwait(false));
					MaterialsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderMaterialsCount(WorkOrderId, token).ConfigureAwait(false));
					MaterialNeedsPhaseSelection = await WorkOrderService.HasMaterialsWithoutPhase(WorkOrderId, token).ConfigureAwait(false);
					PurchaseOrdersCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderPurchaseOrdersCount(WorkOrderId, token).ConfigureAwait(false));
					OtherChargesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderOtherChargesCount(WorkOrderId, token).ConfigureAwait(false));						
					OtherChargesNeedsPhaseSelection = await WorkOrderService.HasOtherChargesWithoutPhase(WorkOrderId, token).ConfigureAwait(false);
					// These two queries are keyed by SiteCode, so they must come after SiteCode is
					// set from JobSiteId above.
					SiteEquipmentsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderSiteEquipmentCount(SiteCode, token).ConfigureAwait(false));
					SiteContactsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderSiteContactsCount(SiteCode, token).ConfigureAwait(false));
					// Site contact selection is offered only for non-job work orders whose site
					// has at least one contact.
					CanNavigateToSiteContactSelection = !IsJobWorkOrder && SiteContactsCount != 0;

					// Counts job labor that is paid as "EU" or names an equipment id, and flags
					// phase selection when any of it lacks a phase or cost type code.
					var companyEquipmentLabors = WorkOrder?.Labors?.Where(l => l.IsJob && (l.PayType == "EU" || !string.IsNullOrEmpty(l.EquipmentID))).ToList();
					CompanyEquipmentHours = companyEquipmentLabors?.Sum(l => l.CompanyEquipmentHours) ?? decimal.Zero;
					CompanyEquipmentNeedsPhaseSelection = companyEquipmentLabors?.Any(l => l.IsJob && (string.IsNullOrEmpty(l.PhaseCode) || string.IsNullOrEmpty(l.CostTypeCode))) ?? false;
					var otherWorkOrders = await WorkOrderService.GetHistoryWorkOrdersForJobSite(SiteCode, WorkOrderId, null, token).ConfigureAwait(false);
					CustomItemsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderCustomItemsCount(WorkOrderId, token).ConfigureAwait(false));
					// Convert.ToInt32 of a null count gives 0, so a null history list shows zero.
					HistoryWorkOrderCount = Convert.ToInt32(otherWorkOrders?.Count);
					
					var tasks = await WorkOrderService.GetTasksAsync(WorkOrderId, token).ConfigureAwait(false);
					// Example: 5 tasks with 3 completed gives "3 of 5 Done".
					var fin = tasks?.Where(t => t.IsTaskCompleted).ToList()?.Count();
					TasksCount = $"{fin} of {Convert.ToInt32(tasks?.Count)} Done";

					if (WorkOrder?.Assignments != null)
					{
						// Assignments sharing one ScheduledDateTime count as one slot; three
						// assignments at two distinct times give 2 slots and mark the work order
						// as having multiple assignments.
						AssignmentSlotCount = WorkOrder?.Assignments.GroupBy(a => a.ScheduledDateTime).Count() ?? 0;
						WOWithMultipleAssignments = AssignmentSlotCount > 1;
					}

					token.ThrowIfCancellationRequested();

					HasDocumentSyncError = await WorkOrderService.HasDocumentWithSyncError(WorkOrderId, token).ConfigureAwait(false);
					HasNoteSyncError = await WorkOrderService.HasNoteWithSyncError(WorkOrderId, token).ConfigureAwait(false);
					// A labor entry counts as a sync error only when it has a send error and a
					// nonzero error code.
					HasLaborSyncError = WorkOrder?.Labors?.Any(l => l.HasSendError && l.SyncErrorCode != 0) ?? false;
					HasWorkOrderSyncError = WorkOrder?.HasSendError ?? WorkOrder?.SyncErrorCode != 0 ? true : false;
				}
				else
				{
					// Clears display state so values from a previously shown work order do not
					// remain when this one is not found.
					CurrentAssignment = null;
					CurrentStatus = null;

					IsLoading = false;

					CustomerName = null;
					ContactName = "Unknown Contact";
					ContactPhone = String.Empty;
					SiteName = "Unknown Site";
					SiteAddress = "Unknown Address";
					SiteCityAndState = "Unknown City";
					BudgetedHoursDisplay = "0.00";
					AppointmentTimeDisplay = WorkOrderLocalization.DefaultTimePlaceHolder;
					SummaryNote = String.Empty;
					NotesCount = 0;
					ImagesCount = 0;
					MaterialsCount = 0;
					PurchaseOrdersCount = 0;
					OtherChargesCount = 0;
					SiteEquipmentsCount = 0;
					SiteContactsCount = 0;
					CompanyEquipmentHours = decimal.Zero;
					HistoryWorkOrderCount = 0;
					CustomItemsCount = 0;
					MaterialNeedsPhaseSelection = false;
					OtherChargesNeedsPhaseSelection = false;
					TasksCount = "0 of 0 Done";
				}

				token.ThrowIfCancellationRequested();

				if (doSync)
				{
					// The pull targets the work order detail by WorkOrderId as text. Task.Run is
					// not awaited, so this method returns without waiting for the request.
					var workOrderDetailIdentifer = new EntityItemIdentifier { ItemId = WorkOrderId.ToString(), ItemType = EntityItemType.WorkOrderDetail };
					Task.Run(() => MessagingService.SendRequestPullMsg(workOrderDetailIdentifer, forceWorkOrderPull), token);
				}

				// On other platforms CanCall and OpenDialerCommand are left unchanged.
				if (DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS)
				{
					CanCall = true;
					OpenDialerCommand = new DelegateCommand(DoOpenDialer);
				}
			}
			catch (OperationCanceledException oce)
			{
				// Properties already set before cancellation keep their values; nothing is
				// rethrown to the caller.
				Logger.Log($"Operation cancelled while loading Workorder {WorkOrder?.WorkOrderCode}: {oce.Message}");
			}
			catch (Exception ex)
			{
				// Only the message is logged, and the properties set before the failure keep their
				// values.
				Logger.Log($"Exception caught on WorkOrderDetailViewModel - Initialize - {ex.Message}");
			}
		}
	}
}

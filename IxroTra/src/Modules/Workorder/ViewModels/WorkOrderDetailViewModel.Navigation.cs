/*
 * Holds the navigation side of the work order detail view model: commands that open site contacts,
 * assignments and selection lists, a phone dialer helper, disposal, sleep-state saving and back
 * navigation. Most handlers first check CanNavigate and clear it before pushing a page, so
 * repeated taps are ignored; these methods never set it back after a push. WorkOrderData supplies
 * most navigation parameters, and several handlers return early when it is null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using Location = Microsoft.Maui.Devices.Sensors.Location;

namespace IxroTra.Modules.Workorder.ViewModels
{

	public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
	{
		#region Click Events
		[RelayCommand]
		async Task ViewSiteContacts()
		{
			// Nothing opens when there are no site contacts, even with loaded work order data.
			if (!CanNavigate || WorkOrderData is null || SiteContactsCount is 0)
			{
				return;
			}
			
			CanNavigate = false;

			EntityItemIdentifier identifier = new EntityItemIdentifier(WorkOrderData);
			// Set as a side effect: a non-job order with PriceType "F" yields true, as does any
			// job order.
			IsJobOrSitePriceTypeFWorkOrder = WorkOrderData.JobWorkOrder || WorkOrderData.PriceType == "F";

			var parameters = new NavigationParameters
			{
				{ "WorkOrderCode", WorkOrderData.WorkOrderCode },
				{ "WorkorderStatusFlag", WorkOrderData.StatusFlag },
				{ "IsJobWorkOrder", WorkOrderData.JobWorkOrder },
				{ "SiteCode",  WorkOrderData.JobSiteId }
			};

			await TeamNavigationService.PushViewSiteContactsPage(identifier, parameters);
		}

		/// <summary>
		/// Unlike the page pushes, this restores CanNavigate itself, because every exception is
		/// caught and logged and the reset is always reached.
		/// </summary>
		private void DoOpenDialer()
		{
			if (!CanNavigate)
			{
				return;
			}
			
			CanNavigate = false;

			try
			{
				PhoneDialer.Open(ContactPhone);
			}
			catch (ArgumentNullException argumentNullException)
			{
				Logger.Log("Failed to call: " + argumentNullException.Message);
			}
			catch (FeatureNotSupportedException featureNotSupportedException)
			{
				Logger.Log("Failed to call: " + featureNotSupportedException.Message);
			}
			catch (Exception exception)
			{
				Logger.Log("Failed to call: " + exception.Message);
			}

			CanNavigate = true;
		}
		#endregion

		#region Commands
		[RelayCommand]
		async Task OpenWorkOderAssignments()
		{
			if (!CanNavigate || WorkOrderData == null)
			{
				return;
			}

			// Built before the flag is cleared; the constructor reads the current WorkOrderData.
			EntityItemIdentifier identifier = new EntityItemIdentifier(WorkOrderData);
			CanNavigate = false;

			var parameters = new NavigationParameters
			{
				{ "CurrentAssignmentTime", AppointmentTimeDisplay }
			};

			await this.TeamNavigationService.PushWorkOrderAssignmentsPage(identifier, parameters);
		}

		/// <summary>
		/// T must match the runtime type of currentSelection, or the cast throws. There is no
		/// CanNavigate check here. Selection types other than CostCenter and CostType get no
		/// subtitle and no initial selection.
		/// </summary>
		async Task NavigateToSelectionList<T>(SelectionListType selectionListType, object currentSelection, bool useModalNavigation = false)
		{
			if (WorkOrderData is null)
			{
				return;
			}
			
			var parameters = new NavigationParameters();

			var listParameters = new SelectionListParameters
			{
				SelectionListType = selectionListType,
				IsMultiSelect = false
			};
			
			if (selectionListType.Equals(SelectionListType.CostCenter))
			{
				listParameters.ListSubTitle = $"{WorkOrderLocalization.Workorder_NavigationBar_Title} {WorkOrderCode}";
				
				// A work order with ReleaseHold set opens the list with nothing preselected.
				listParameters.InitialSelectedItems = currentSelection is not null && !WorkOrderData.ReleaseHold
					? new List<T>() { (T)currentSelection }
					: null;
			}
			else if (selectionListType.Equals(SelectionListType.CostType))
			{
				// The work order's cost center is sent along with cost type lists.
				parameters.Add("WOCostCenterCode", WorkOrderData.CostCenter);
				
				listParameters.InitialSelectedItems = currentSelection is not null
					? new List<T>() { (T)currentSelection }
					: null;
			}

			parameters.Add("ListParameter", listParameters);
			parameters.Add("CompanyCode", WorkOrderData.CompanyCode);

			await this.TeamNavigationService.PushSelectionListModal(parameters, useModalNavigation, true);
		}

		async Task NavigateToCurrentlySyncingItems()
		{
			await this.TeamNavigationService.PushCurrentlySyncingList();
		}
		#endregion

		#region Disposing
		public override void Dispose()
		{
			base.Dispose();
			
			// Cancels every outstanding token after the base disposal, then drops references to
			// cached data.
			foreach (var cancelKey in CancellationTokens)
			{
				cancelKey.Value.Cancel();
			}

			WorkOrderData = null;
			DefaultPhaseForLabor = null;
			CurrentStatus = null;
			CurrentCustomer = null;
			_signatureInformation = null;
			_billingHeader = null;
			_technicianCostCenters = null;
			OrderedAssignmentsList = null;
			PhaseDetail = null;
		}
		#endregion

		#region Page Lifecycle

		public override void OnSleep()
		{
			base.OnSleep();
			
			// Saves a copy of the list, or null when no assignments are loaded.
			this.StateRestoreService.SaveData("OrderedAssignmentNodeList", OrderedAssignmentsList?.ToList());
		}

		protected override async Task GoBack()
		{
			// Set before any navigation starts. The toast close is queued to the main thread
			// without waiting.
			_isNavigatingbackToLanding = true;
			MainThreadHelper.BeginInvokeOnMainThread(() =>
			{
				LocalNotificationService.CloseToastNotoficationAtTop();
			});

            // Coming from the assignments list uses normal back navigation. Otherwise the landing
            // page is pushed on the main thread, passing IsLoadingOpenAssignments.
            if (this.IsNavigatingFromAssignmentsList)
            {
                await base.GoBack();
            }
            else
            {
                await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
                {
                    await TeamNavigationService.PushLandingPage(IsLoadingOpenAssignments);
                });
            }
        }
		#endregion

		[RelayCommand]
		private async Task PhaseCostTypeTapped()
		{
			if (!CanNavigate)
			{
				return;
			}
			
			CanNavigate = false;

			var parameters = new NavigationParameters();

			var listParameters = new SelectionListParameters
			{
				SelectionListType = SelectionListType.CostTypeFinQueryFilteredByCostCode,
				InitialSelectedItems = string.IsNullOrEmpty(CostTypeCode)
						? null
						: new List<Phase> { new Phase { CostTypeCode = CostTypeCode, PhaseCode = PhaseDetail?.PhaseCode, Description = PhaseDetail?.Description, CostTypeDescription = CostTypeDescription, JobCode = WorkOrderData?.JobCode } },
				IsMultiSelect = false
			};
			parameters.Add("ListParameter", listParameters);
			// These use null-conditional access, so a null WorkOrderData sends null codes instead
			// of returning.
			parameters.Add("CompanyCode", WorkOrderData?.CompanyCode);
			parameters.Add("JobCode", WorkOrderData?.JobCode);
			parameters.Add("WorkOrderId", WorkOrderId);
			parameters.Add("isNewRecordForSelectionList", true);
			// Null when no authorities are loaded.
			parameters.Add("DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultLaborCostType);

			// Unlike NavigateToSelectionList, the last argument is false here.
			await TeamNavigationService.PushSelectionListModal(parameters, false, false);
		}

		private void UpdateClockInOutEnabled()
		{
			// Both codes are required: a phase code of "100" with an empty cost type code leaves
			// clock in/out disabled.
			ClockInOutEnabled = !string.IsNullOrEmpty(PhaseDetail?.CostTypeCode) && !string.IsNullOrEmpty(PhaseDetail?.PhaseCode);
		}
	}
}

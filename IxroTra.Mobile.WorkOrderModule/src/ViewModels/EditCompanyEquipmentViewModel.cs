/*
 * Backs a page for editing one company equipment labor entry. On a fresh navigation it loads the
 * entry by id and copies its fields into bindable properties, whose setters raise change
 * notifications. Several setters also call UpdateCanSave, which compares the edited values with
 * the loaded entry to decide whether there are unsaved changes. Returning from the phase selection
 * list fills in the phase and cost type. Saving writes the edits back into the loaded Labor,
 * persists it, starts a background push and leaves the page. A work order deleted event
 * subscription is added on arrival and removed on leaving, and Dispose releases the cancellation
 * source.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Unity.Attributes;
using Xamarin.Essentials;
using Xamarin.Forms;
using IxroTra.Mobile.Common.Events;


namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// Holds the edit state in its own fields and compares it with the loaded Labor, so Labor keeps
    /// the stored values until UpdateLabor copies the edits into it.
    /// </summary>
    public class EditCompanyEquipmentViewModel : BaseNavigationAwareViewModel<IWorkOrderNavigationService>, IDisposable
    {
        private ILaborService laborService;
        private bool canSave;
        private Labor laborItem;
        private Guid workOrderId;
        private bool isJobWorkOrder;
        private bool isDeleted;
        private string payType;
        private string companyEquipmentItemDescription;
        private string jobCode;
        private decimal _hoursUsed;
        private DateTime _workDate;
        private bool isFlatRateSiteWO;
        private string _extraWork;
        private string _costTypeCode;
        private string _PhaseCode;
        private string _PhaseDescription;
        private ICommand _deleteCommand;
        private ICommand _closeCommand;
        private ICommand _saveCommand;
        private ICommand _phaseCostTypeTappedCommand;

        /// <summary>
        /// Unity fills this by property injection, so it is set after the constructor has run and
        /// is not usable inside the constructor.
        /// </summary>
        [Dependency]
        public ILaborService LaborService
        {
            get => laborService;
            set
            {
                if (Equals(laborService, value))
                {
                    return;
                }

                laborService = value;
                RaisePropertyChanged(nameof(LaborService));
            }
        }

        /// <summary>
        /// Only UpdateCanSave sets this in this class; ExitEditCompanyEquipmentPage reads it to
        /// decide whether to ask about unsaved changes.
        /// </summary>
        public bool CanSave
        {
            get => canSave;
            set
            {
                if (canSave == value)
                {
                    return;
                }

                canSave = value;
                RaisePropertyChanged(nameof(CanSave));
            }
        }

        public Labor Labor
        {
            get => laborItem;
            private set
            {
                if (Equals(laborItem, value))
                {
                    return;
                }

                laborItem = value;
                RaisePropertyChanged(nameof(Labor));
            }
        }

        public Guid WorkOrderId
        {
            get => workOrderId;
            set
            {
                if (this.workOrderId == value)
                {
                    return;
                }

                workOrderId = value;
                RaisePropertyChanged(nameof(WorkOrderId));
            }
        }

        public bool IsJobWorkOrder
        {
            get => isJobWorkOrder;
            set
            {
                if (this.isJobWorkOrder == value)
                {
                    return;
                }

                isJobWorkOrder = value;
                RaisePropertyChanged(nameof(IsJobWorkOrder));
            }
        }

        /// <summary>
        /// Also notifies IsEditable, because that value is computed from this flag and has no
        /// setter of its own.
        /// </summary>
        public bool IsDeleted
        {
            get => isDeleted;
            set
            {
                if (this.isDeleted == value)
                {
                    return;
                }

                isDeleted = value;
                RaisePropertyChanged(nameof(IsEditable));
                RaisePropertyChanged(nameof(IsDeleted));
            }
        }

        /// <summary>
        /// IsEditable and NonEditableCompanyEquipmentMessage are both computed from PayType, so
        /// bindings to them are refreshed here as well.
        /// </summary>
        public string PayType
        {
            get => payType;
            set
            {
                if (string.Equals(payType, value, StringComparison.Ordinal))
                {
                    return;
                }

                payType = value;
                RaisePropertyChanged(nameof(IsEditable));
                RaisePropertyChanged(nameof(NonEditableCompanyEquipmentMessage));
                RaisePropertyChanged(nameof(PayType));
            }
        }

        /// <summary>
        /// True only when the pay type is exactly "EU" and the entry is not marked deleted. A null
        /// or any other pay type, or a missing entry, makes it false.
        /// </summary>
        public bool IsEditable => PayType == "EU" && !IsDeleted;

        public string CompanyEquipmentItemDescription
        {
            get => companyEquipmentItemDescription;
            set
            {
                if(string.Equals(companyEquipmentItemDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                companyEquipmentItemDescription = value;
                RaisePropertyChanged(nameof(CompanyEquipmentItemDescription));
            }
        }

        /// <summary>
        /// Inserts the current PayType into the localized format string.
        /// </summary>
        public string NonEditableCompanyEquipmentMessage => string.Format(WorkOrderLocalization.NonEditableCompanyEquipmentMessage, PayType);

        public string JobCode
        {
            get => jobCode;
            set
            {
                if (string.Equals(jobCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                jobCode = value;
                RaisePropertyChanged(nameof(JobCode));
            }
        }

        /// <summary>
        /// Each real change rechecks CanSave. The early return on an equal value skips both the
        /// notification and the recheck.
        /// </summary>
        public decimal HoursUsed
        {
            get => _hoursUsed;
            set
            {
                if (decimal.Equals(_hoursUsed, value))
                {
                    return;
                }

                _hoursUsed = value;
                RaisePropertyChanged(nameof(HoursUsed));
                UpdateCanSave();
            }
        }

        public DateTime WorkDate
        {
            get => this._workDate;
            set
            {
                if (this._workDate.Equals(value))
                {
                    return;
                }

                this._workDate = value;
                RaisePropertyChanged(nameof(WorkDate));
                UpdateCanSave();
            }
        }

        public bool IsFlatRateSiteWO
        {
            get => isFlatRateSiteWO;
            set
            {
                if (this.isFlatRateSiteWO == value)
                {
                    return;
                }

                isFlatRateSiteWO = value;
                RaisePropertyChanged(nameof(IsFlatRateSiteWO));
            }
        }

        public string ExtraWork
        {
            get => this._extraWork;
            set
            {
                if (string.Equals(this._extraWork, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._extraWork = value;
                RaisePropertyChanged(nameof(ExtraWorkDisplay));
                RaisePropertyChanged(nameof(ExtraWork));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// True only for the exact string "Y". Null, "N" or lowercase "y" all give false.
        /// </summary>
        public bool ExtraWorkDisplay => ExtraWork == "Y";

        /// <summary>
        /// Picks one of four texts. With no cost type it reports that nothing is selected, even if
        /// a phase code is present. With a cost type but no phase code it shows only the cost type.
        /// Without a description it shows the code and cost type, and otherwise all three. Example:
        /// CostTypeCode "L" and PhaseCode "" gives the cost-type-only format filled with "L".
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    return IxroTraLocalization.PhaseCostTypeNotSelected;
                }

                if (string.IsNullOrEmpty(PhaseCode))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode);
                }

                if (string.IsNullOrEmpty(PhaseDescription))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
                }

                return string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
            }
        }

        /// <summary>
        /// Each of the three phase setters notifies PhaseCostTypeDetail, because that text is
        /// rebuilt from these values on every read.
        /// </summary>
        public string CostTypeCode
        {
            get => this._costTypeCode;
            set
            {
                if (string.Equals(this._costTypeCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._costTypeCode = value;
                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(CostTypeCode));
                UpdateCanSave();
            }
        }

        public string PhaseCode
        {
            get => this._PhaseCode;
            set
            {
                if (string.Equals(this._PhaseCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._PhaseCode = value;
                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(PhaseCode));
                UpdateCanSave();
            }
        }

        public string PhaseDescription
        {
            get => this._PhaseDescription;
            set
            {
                if (string.Equals(this._PhaseDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._PhaseDescription = value;
                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(PhaseDescription));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Each command is created on first access and then reused through ??=. The async lambdas
        /// run as fire-and-forget handlers.
        /// </summary>
        public ICommand DeleteCommand => _deleteCommand ??= new Command(async () => await DeleteCompanyEquipment());

        public ICommand CloseCommand => _closeCommand ??= new Command(async () => await ExitEditCompanyEquipmentPage());

        public ICommand SaveCommand => _saveCommand ??= new Command(async () => await UpdateLabor());

        /// <summary>
        /// Uses a Prism DelegateCommand, while the other three commands use the Xamarin.Forms
        /// Command.
        /// </summary>
        public ICommand PhaseCostTypeTappedCommand  => _phaseCostTypeTappedCommand ??= new DelegateCommand(async () => await NavigateToPhaseSelectionList());

        /// <summary>
        /// Its token is passed to the labor load in OnNavigatingTo and is released in Dispose.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

         public EditCompanyEquipmentViewModel(
            INavigationService navigationService,
            IWorkOrderNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger
            ) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger)
        {
        }

        /// <summary>
        /// This runs both on first arrival and on returning from a page pushed on top. Resetting
        /// CanNavigate here re-enables the guards that NavigateToPhaseSelectionList and UpdateLabor
        /// clear before navigating.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            CanNavigate = true;
            try
            {
                // The filter reads WorkOrderId when the event fires, not when it subscribes. An
                // event raised after the load therefore matches the loaded entry's work order,
                // while before the load WorkOrderId still holds its previous value.
                // keepSubscriberReferenceAlive holds a strong reference, so the Unsubscribe in
                // OnNavigatedFrom is what removes it.
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, keepSubscriberReferenceAlive: true,
                    deletedWorkOrder => (deletedWorkOrder?.Id) == WorkOrderId && CanRaisePopup);

                // A new navigation loads the entry. Any other arrival is treated as a return
                // carrying a selection result.
                if (IsNewNavigation(parameters))
                {
                    // The pay type is taken from the parameters first, so IsEditable has a value
                    // while the load is pending. The loaded entry's own PayType replaces it
                    // further down.
                    PayType = parameters.GetParameter<string>("SelectedPayType");
                    var laborId =  parameters.GetParameter<Guid>("ItemId");
                    // The code after the load resumes on the calling context, so the property
                    // setters below raise change notifications from there.
                    Labor = await LaborService.GetLaborAsync(laborId, _cts.Token);
                    // Labor is assigned before the fields on purpose, because UpdateCanSave does
                    // nothing while Labor is null. Copying the loaded values one by one may
                    // briefly make CanSave true until the remaining compared fields catch up.
                    if (Labor != null)
                    {
                        CompanyEquipmentItemDescription = Labor.CompanyEquipmentItem?.Description;
                        IsJobWorkOrder = Labor.IsJob;
                        // WorkDate is a nullable value here. An entry without a date sets the
                        // default DateTime value.
                        WorkDate = Labor.WorkDate.GetValueOrDefault();
                        HoursUsed = Labor.CompanyEquipmentHours;
                        PhaseCode = Labor.PhaseCode;
                        CostTypeCode = Labor.CostTypeCode;
                        PhaseDescription = Labor.PhaseDescription;
                        IsFlatRateSiteWO = Labor.IsFlatRateSiteWO;
                        ExtraWork = Labor.BillCustomer;
                        PayType = Labor.PayType;
                        WorkOrderId = Labor.WorkOrderId;
                        JobCode = Labor.JobCode;
                    }
                    else
                    {
                        // A missing entry is treated as deleted, which makes IsEditable false and
                        // so blocks the phase picker.
                        IsDeleted = true;
                    }
                }
                else
                { 
                    UpdatePhaseAndCostType(parameters);
                }                
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on EditCompanyEquipmentViewModel - OnNavigatingTo - {ex.Message}");
            }
        }

        /// <summary>
        /// Passes the result of the same WorkOrderDeletedPopup call used when subscribing, so the
        /// handler added in OnNavigatingTo is removed.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        /// <summary>
        /// Reads the result of the selection list. It makes changes only when the list type is
        /// Phase or AllPhases and the returned item is a single Phase; any other result leaves the
        /// fields unchanged.
        /// </summary>
        private void UpdatePhaseAndCostType(INavigationParameters navParameters)
        {
            if (navParameters != null && navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
            {                
                navParameters.TryGetValue(SelectionListNavParams.ListParameter, out SelectionListParameters listParameters);

                if (listParameters != null)
                {
                    if (listParameters.SelectedListItemsForBack != null)
                    {
                        if (listParameters.SelectionListType is SelectionListType.Phase or SelectionListType.AllPhases)
                        {
                            // A returned item that is not a Phase, such as a collection from a
                            // multi-select list, ends the method without changing anything.
                            if (!(listParameters.SelectedListItemsForBack is Phase selectedPhase)) return;
                            // Each assignment goes through a setter, which refreshes
                            // PhaseCostTypeDetail and rechecks CanSave.
                            CostTypeCode = selectedPhase.CostTypeCode;
                            PhaseDescription = selectedPhase.Description;
                            PhaseCode = selectedPhase.PhaseCode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares the edited values with the stored entry. Example: a loaded entry with 2.0 hours
        /// edited to 2.5 makes CanSave true, and changing it back to 2.0 makes it false again if
        /// the other compared fields still match. While Labor is null, CanSave keeps its previous
        /// value.
        /// </summary>
        private void UpdateCanSave()
        {
            if (Labor != null)
            {
                CanSave = Labor.WorkDate != _workDate ||
                          Labor.CompanyEquipmentHours != _hoursUsed ||
                          Labor.BillCustomer != _extraWork ||
                          Labor.PhaseCode != PhaseCode ||
                          Labor.CostTypeCode != CostTypeCode;
            }
        }

        /// <summary>
        /// Asks for confirmation with an action sheet; on iOS an extra explanatory line is added to
        /// the prompt. The entry is deleted only when the user picks Delete and an entry was
        /// loaded. It then starts a background push and pops the page.
        /// </summary>
        private async Task DeleteCompanyEquipment()
        {
            var deleteConfirmation = IxroTraLocalization.DeleteRecordConfirmation;
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                deleteConfirmation += Environment.NewLine + IxroTraLocalization.DeleteRecordMessage;
            }
            var action = await PageDialogService.DisplayActionSheetAsync(deleteConfirmation, IxroTraLocalization.Cancel, IxroTraLocalization.Delete);

            if (action == IxroTraLocalization.Delete && Labor != null)
            {
                await LaborService.DeleteLabor(Labor);
                SyncManager.StartBackgroundPush();
                await TeamNavigationService.Pop(null);
            }
        }

        /// <summary>
        /// Works only when navigation is allowed and the entry is editable. CanNavigate is cleared
        /// first so repeated taps cannot push the list twice, and OnNavigatingTo sets it back on
        /// return.
        /// </summary>
        private async Task NavigateToPhaseSelectionList()
        {
            if (CanNavigate && IsEditable)
            {
                CanNavigate = false;
                var navigationParameters = new NavigationParameters();
                // The current phase, cost type, description and job code are passed as the single
                // initial selection, so the list opens with the existing choice marked.
                var listParameters = new SelectionListParameters
                {
                    SelectionListType = SelectionListType.Phase,
                    InitialSelectedItems = new List<Phase> { new Phase() { CostTypeCode = CostTypeCode, PhaseCode = PhaseCode, Description = PhaseDescription, JobCode = JobCode } },
                    IsMultiSelect = false
                };
                navigationParameters.Add(SelectionListNavParams.ListParameter, listParameters);
                navigationParameters.Add(SelectionListNavParams.CompanyCode, AppSettingService.CurrentCompanyCode);
                navigationParameters.Add(SelectionListNavParams.JobCode, JobCode);
                navigationParameters.Add(SelectionListNavParams.WorkOrderId, WorkOrderId);

                await TeamNavigationService.PushSelectionListModal(navigationParameters, animated: false);
            }
        }

        /// <summary>
        /// Guarded by CanNavigate against double saves. The date and hours are always copied, the
        /// phase fields only for job entries, and BillCustomer only for flat rate site work orders.
        /// UpdatedCompanyEquipment is set on every save.
        /// </summary>
        private async Task UpdateLabor()
        {
            if (!CanNavigate) return;
            CanNavigate = false;
            if (Labor != null)
            {
                Labor.WorkDate = WorkDate;
                Labor.CompanyEquipmentHours = HoursUsed;
                Labor.UpdatedCompanyEquipment = true;

                if (Labor.IsJob)
                {
                    Labor.PhaseCode = PhaseCode;
                    Labor.CostTypeCode = CostTypeCode;
                    Labor.PhaseDescription = PhaseDescription;
                }

                if (Labor.IsFlatRateSiteWO)
                {
                    Labor.BillCustomer = ExtraWork;
                }

                await LaborService.UpdateLabor(Labor);
                // The push is started on the thread pool and not awaited, so leaving the page does
                // not wait for it.
                _ = Task.Run( async () => { SyncManager.StartBackgroundPush(); }).ConfigureAwait(false);

                // Navigation is re-enabled before leaving, after the update has been awaited.
                CanNavigate = true;
                await GoBack();
            }
        }

        /// <summary>
        /// Called by both alert buttons. The Save label saves and then leaves; any other value
        /// leaves without saving, which discards the edits.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Save)
            {
                await UpdateLabor();
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Does nothing while another navigation is in progress. With unsaved changes it shows a
        /// Save/Discard alert, and both buttons route through AlertAction. Without changes it goes
        /// straight back.
        /// </summary>
        private async Task ExitEditCompanyEquipmentPage()
        {
            if (!CanNavigate) return;
            if (CanSave)
            {
                var buttons = new List<AlertButton>
                {
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = new Action<string>(async action => await AlertAction(action)),
                        ButtonType = AlertButtonType.Save
                    },
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = new Action<string>(async action => await AlertAction(action)),
                        ButtonType = AlertButtonType.Cancel
                    }
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                    IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Releases the cancellation source whose token was used for the labor load.
        /// </summary>
        public void Dispose()
        {
            _cts.Dispose();
        }
    }
}

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using IxroTra.Commons;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Resources;
using Prism.Navigation;
using IxroTra.Entityframework.Audit;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Modules.Workorder;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.SQLite;
using System.Diagnostics.CodeAnalysis;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        /// <summary>
        /// NotNull tells the nullability analysis that callers of the generated property never see
        /// null, although the field starts out null until it is assigned.
        /// </summary>
        [ObservableProperty]
        [NotNull]
        private string? tasksCount;

        [ObservableProperty]
        private int otherChargesCount;

        /// <summary>
        /// The notes tile text depends on this count, so changing it also raises a change
        /// notification for NoteTileInfo.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(NoteTileInfo))]
        private int notesCount;

        [ObservableProperty]
        private int imagesCount;

        [ObservableProperty]
        private int formsCount;

        [ObservableProperty]
        private int customItemsCount;

        [ObservableProperty]
        private int siteEquipmentsCount;

        [ObservableProperty]
        private decimal companyEquipmentHours;

        [ObservableProperty]
        private int historyWorkOrderCount;

        [ObservableProperty]
        private int costAllocation;

        /// <summary>
        /// Preformatted for display; kept as a string so the view shows it without conversion.
        /// </summary>
        [ObservableProperty]
        [NotNull]
        private string? budgetedHoursDisplay;

        [ObservableProperty]
        private int assignmentSlotCount;

        [ObservableProperty]
        private bool wOWithMultipleAssignments;

        [ObservableProperty]
        private bool showSlideMenu;

        [ObservableProperty]
        [NotNull]
        private string? laborAction;

        [ObservableProperty]
        [NotNull]
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        private string? costTypeCode;

        [ObservableProperty]
        [NotNull]
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        private string? costTypeDescription;

        /// <summary>
        /// True only when a description is present; a code with an empty description does not count
        /// as a cost type.
        /// </summary>
        public bool HasCostType
        {
            get { return !string.IsNullOrEmpty(CostTypeDescription); }
        }

        /// <summary>
        /// Computed, so it has no backing field; the cost type fields raise change notifications
        /// for it so bound tiles refresh when either changes.
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                // The phase's labor cost type wins only when enhanced phase editing is on, the
                // labor tab is selected (tab names compared ignoring case), and the phase has a
                // non-empty labor cost type code. If any one fails, the work order's own cost type
                // tile is shown.
                if (EnhancedPhaseEditingEnabled
                    && string.Equals(SelectedTab, LaborTabName, StringComparison.OrdinalIgnoreCase)
                    && Phase != null
                    && !string.IsNullOrEmpty(Phase.LaborCostTypeCode))
                {
                    return GetCostTypeTileInfo(Phase.LaborCostTypeCode);
                }

                return CostTypeTileInfo;
            }
        }

        [ObservableProperty]
        private bool clockInOutEnabled;

        [ObservableProperty]
        private double paymentTotal;

        [ObservableProperty]
        private bool canShowPaymentTotal;

        [ObservableProperty]
        private bool isNextEnabled;

        [ObservableProperty]
        private bool canShowOfflineResyncBanner;

        [ObservableProperty]
        private bool materialNeedsPhaseSelection;

        [ObservableProperty]
        private bool otherChargesNeedsPhaseSelection;

        [ObservableProperty]
        private bool laborNeedsPhaseSelection;

        [ObservableProperty]
        private bool companyEquipmentNeedsPhaseSelection;

        [ObservableProperty]
        private bool canViewSiteEquipment;

        [ObservableProperty]
        private bool canEditCustomer;

        [ObservableProperty]
        private bool canViewForms;

        /// <summary>
        /// RelayCommand generates a PreviousWOTappedCommand that the view binds to; since the
        /// method returns Task, the command runs asynchronously.
        /// </summary>
        [RelayCommand]
        private async Task PreviousWOTapped()
        {
            try
            {
            }
            catch (Exception ex)
            {

            }
        }
        [RelayCommand]
        private async Task NextWOTapped()
        {
            try
            {
            }
            catch (Exception ex)
            {

            }
        }
        [RelayCommand]
        private async Task OpenMaps()
        {
            try
            {
            }
            catch (Exception ex)
            {

            }
        }

        [RelayCommand]
        private async Task ChangeCustomerTapped()
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }
        [RelayCommand]
        private async Task ChangeStatus()
        {
            try
            {
            }
            catch (Exception ex)
            {

            }
        }
        [RelayCommand]
        private async Task ViewSiteContacts()
        {
            try
            {
            }
            catch (Exception ex)
            {

            }

        }

        [RelayCommand]
        private async Task OpenWorkOderAssignments()
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        [RelayCommand]
        private async Task PhaseCostTypeTapped()
        {
            try
            {
            }
            catch (Exception ex)
            {

            }
        }
    }
}

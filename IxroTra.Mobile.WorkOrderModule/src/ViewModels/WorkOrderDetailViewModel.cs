/*
 * Holds the bindable state of a work order detail screen: header and site text, contact and
 * purchase order details, clock-in and clock-out request flags, counters for labor, materials,
 * purchase orders, tasks and other charges, plus the services it works with. Almost every property
 * follows one pattern: compare the incoming value with the stored one, return early when equal,
 * otherwise store it and raise a change notification, so bound views refresh only on real changes.
 * Services arrive through Unity property injection, which runs after the constructor, so they
 * cannot be used inside the constructor body. The WorkOrder setter also raises notifications for
 * the flags computed from the work order, so assigning it is what makes the view re-read them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.EventArguments;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Views;
using IxroTra.Models;
using IxroTra.Strings;
using Unity.Attributes;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public partial class WorkOrderDetailViewModel :
        DetailPageBaseViewModel<IWorkOrderNavigationService>,
        IDisposable
    {

        #region Commands

        /// <summary>
        /// Prism passes the command parameter into the typed variants on execution: the
        /// DelegateCommand&lt;WorkOrder&gt; fields receive a work order and
        /// DelegateCommand&lt;string&gt; receives a string, while the plain DelegateCommand fields
        /// take no parameter.
        /// </summary>
        private DelegateCommand _changeCustomerTappedCommand;
        private DelegateCommand _changeStatusTappedCommand;
        private DelegateCommand _viewSiteContactTappedCommand;
        private DelegateCommand<WorkOrder> _clockInCommand;
        private DelegateCommand<WorkOrder> _clockOutCommand;
        /// <summary>
        /// Navigation parameters are kept on the instance here, so they stay readable after the
        /// navigation call that supplied them has returned.
        /// </summary>
        private INavigationParameters _navParameters;
        private DelegateCommand _nextWOTappedCommand;
        private DelegateCommand<string> _tileTappedCommand;
        private DelegateCommand _previousWOTappedCommand;
        private ICommand _openMapsCommand;
        private ICommand _navigateToCurrentlySyncingItemsCommand;
        private DelegateCommand _resyncCommand;

        /// <summary>
        /// Backs a request flag for clocking in, kept apart from the visibility flags that the
        /// WorkOrder setter re-raises.
        /// </summary>
        private bool _isClockInRequested;
        public bool IsClockInRequested
        { 
            get => _isClockInRequested;
            set 
            {
                // The early return keeps a repeated assignment of the same value from raising
                // PropertyChanged, so bindings that react to the flag fire once per real change.
                if(_isClockInRequested == value)
                    return;
                
                _isClockInRequested = value;
                RaisePropertyChanged(nameof(IsClockInRequested));
            }
        }

        /// <summary>
        /// Mirrors IsClockInRequested for clocking out; the two flags are independent, and setting
        /// one never clears the other.
        /// </summary>
        private bool _isClockOutRequested;
        public bool IsClockOutRequested
        {
            get => _isClockOutRequested;
            set
            {
                if(_isClockOutRequested == value)
                    return;

                _isClockOutRequested = value;
                RaisePropertyChanged(nameof(IsClockOutRequested));
            }
        }

        /// <summary>
        /// These codes are public fields rather than properties, so they raise no change
        /// notification, and any caller can reassign them.
        /// </summary>
        public string Regular = "R";
        public string OverTime = "O";
        public string DoubleTime = "D";
        public string SpecialRate = "SR";
        /// <summary>
        /// A plain field with no property wrapper, so replacing the list raises no change
        /// notification.
        /// </summary>
        private List<TechnicianCostCenter> _technicianCostCenters;


        #endregion

        #region Injected Properties

        /// <summary>
        /// Unity fills this property after construction because of the Dependency attribute, so it
        /// is null while the constructor runs.
        /// </summary>
        [Dependency]
        public IWorkOrderService WorkOrderService
        {
            get => _workOrderService;
            set
            {
                // The static object.Equals copes with null on either side, so the first injection
                // replaces the initial null unless the injected value is itself null, and
                // re-injecting the same instance does nothing.
                if (Equals(_workOrderService, value))
                    return;
                
                _workOrderService = value;
                RaisePropertyChanged(nameof(WorkOrderService));
            }
        }
        private IWorkOrderService _workOrderService;
        
        /// <summary>
        /// StatusService and the other injected services below repeat the same guard-then-notify
        /// pattern as WorkOrderService.
        /// </summary>
        [Dependency]
        public IStatusService StatusService
        {
            get => _statusService;
            set
            {
                if (Equals(_statusService, value))
                    return;
                
                _statusService = value;
                RaisePropertyChanged(nameof(StatusService));
            }
        }
        private IStatusService _statusService;
        
        [Dependency]
        public IProfileService ProfileService
        {
            get => _profileService;
            set
            {
                if (Equals(_profileService, value))
                    return;
                
                _profileService = value;
                RaisePropertyChanged(nameof(ProfileService));
            }
        }
        private IProfileService _profileService;
        
        [Dependency]
        public ICustomerService CustomerService
        {
            get => _customerService;
            set
            {
                if (Equals(_customerService, value))
                    return;
                
                _customerService = value;
                RaisePropertyChanged(nameof(CustomerService));
            }
        }
        private ICustomerService _customerService;
        
        [Dependency]
        public IGeoService GeoService
        {
            get => _geoService;
            set
            {
                if (Equals(_geoService, value))
                    return;
                
                _geoService = value;
                RaisePropertyChanged(nameof(GeoService));
            }
        }
        private IGeoService _geoService;
        
        [Dependency]
        public ILocalNotificationService LocalNotificationService
        {
            get => _localNotificationService;
            set
            {
                if (Equals(_localNotificationService, value))
                    return;
                
                _localNotificationService = value;
                RaisePropertyChanged(nameof(LocalNotificationService));
            }
        }
        private ILocalNotificationService _localNotificationService;
        
        [Dependency]
        public IInternetConnectivity InternetConnectivity
        {
            get => _internetConnectivity;
            set
            {
                if (Equals(_internetConnectivity, value))
                    return;
                
                _internetConnectivity = value;
                RaisePropertyChanged(nameof(InternetConnectivity));
            }
        }
        private IInternetConnectivity _internetConnectivity;
        
        [Dependency]
        public IAssignmentService AssignmentService
        {
            get => _assignmentService;
            set
            {
                if (Equals(_assignmentService, value))
                    return;
                
                _assignmentService = value;
                RaisePropertyChanged(nameof(AssignmentService));
            }
        }
        private IAssignmentService _assignmentService;
        
        /// <summary>
        /// A plain field with no notification, reset to false for every new instance of the view
        /// model.
        /// </summary>
        private bool _isInitialSyncUpdateSnackbarDisplayed = false;
        #endregion
        
        #region Properties

        /// <summary>
        /// A LinkedList lets code step from any node to its neighbours through Next and Previous
        /// without searching the list again.
        /// </summary>
        private LinkedList<AssignmentWorkOrderNode> _orderedAssignmentsList;
        private LinkedList<AssignmentWorkOrderNode> OrderedAssignmentsList
        {
            get => _orderedAssignmentsList;
            set
            {
                // Equals on a LinkedList compares references, so a new list with identical content
                // still raises a notification, while adding or removing nodes in the existing list
                // raises none.
                if (Equals(_orderedAssignmentsList, value))
                    return;

                _orderedAssignmentsList = value;
                RaisePropertyChanged(nameof(OrderedAssignmentsList));
            }
        }
        
        /// <summary>
        /// Guid compares by value and defaults to Guid.Empty, so assigning Guid.Empty before any
        /// other value raises no notification.
        /// </summary>
        private Guid _workOrderId;
        private Guid WorkOrderId
        {
            get => _workOrderId;
            set
            {
                if(_workOrderId == value)
                    return;

                _workOrderId = value;
                RaisePropertyChanged(nameof(WorkOrderId));
            }
        }

        /// <summary>
        /// Nothing ties this id to the CurrentAssignment property, so setting one leaves the other
        /// unchanged.
        /// </summary>
        private Guid _currentAssignmentId;
        private Guid CurrentAssignmentId
        {
            get => _currentAssignmentId;
            set
            {
                if(_currentAssignmentId == value)
                    return;

                _currentAssignmentId = value;
                RaisePropertyChanged(nameof(CurrentAssignmentId));
            }
        }

        /// <summary>
        /// Created with the instance, so it is not null at first, but as a public field it can be
        /// replaced from outside. Add with an existing Guid key throws, while the indexer
        /// overwrites the entry.
        /// </summary>
        public Dictionary<Guid, CancellationTokenSource> CancellationTokens =
            new Dictionary<Guid, CancellationTokenSource>();
        
        private Status _currentStatus;
        private Status CurrentStatus
        {
            get => _currentStatus;
            set
            {
                // Uses Status.Equals, which compares references unless the model overrides it.
                if (Equals(_currentStatus, value))
                    return;
                
                _currentStatus = value;
                RaisePropertyChanged(nameof(CurrentStatus));
            }
        }
        
        private Customer _currentCustomer;
        private Customer CurrentCustomer
        {
            get => _currentCustomer;
            set
            {
                if (Equals(_currentCustomer, value))
                    return;
                
                _currentCustomer = value;
                RaisePropertyChanged(nameof(CurrentCustomer));
            }
        }
        
        /// <summary>
        /// This is the only setter here that notifies more than one name.
        /// </summary>
        private WorkOrder _workOrder;
        public WorkOrder WorkOrder
        {
            get => _workOrder;
            set
            {
                if (Equals(_workOrder, value))
                    return;
                
                // The field is stored before any event is raised so handlers that re-read the
                // computed flags already see the new work order.
                _workOrder = value;
                // Each of these names is raised on every real change of the work order, so their
                // getters are re-queried. A new property computed from the work order needs its
                // own line here, or the view keeps showing its old value.
                RaisePropertyChanged(nameof(CanViewSiteEquipment));
                RaisePropertyChanged(nameof(CanEditCustomer));
                RaisePropertyChanged(nameof(CanEditStatus));
                RaisePropertyChanged(nameof(IsClockOutVisible));
                RaisePropertyChanged(nameof(IsClockInVisible));
                RaisePropertyChanged(nameof(WorkOrder));
            }
        }

        /// <summary>
        /// Starts false and changes only when assigned explicitly; nothing in this class derives it
        /// from WorkOrder.
        /// </summary>
        private bool _isJobWorkOrder = false;
        public bool IsJobWorkOrder
        {
            get => _isJobWorkOrder;
            set
            {
                if(_isJobWorkOrder == value)
                    return;

                _isJobWorkOrder = value;
                RaisePropertyChanged(nameof(IsJobWorkOrder));
            }
        }
        
        private string _workOrderCode;
        public string WorkOrderCode
        {
            get => _workOrderCode;
            set
            {
                // Ordinal comparison is case-sensitive and handles null, so changing "abc" to
                // "ABC" raises a notification, but setting null over null does not.
                if (string.Equals(_workOrderCode, value, StringComparison.Ordinal))
                    return;
                
                _workOrderCode = value;
                RaisePropertyChanged(nameof(WorkOrderCode));
            }
        }
        
        private string _customerName;
        public string CustomerName
        {
            get => _customerName;
            set
            {
                if (string.Equals(_customerName, value, StringComparison.Ordinal))
                    return;
                
                _customerName = value;
                RaisePropertyChanged(nameof(CustomerName));
            }
        }
        
        private string _siteName;
        public string SiteName
        {
            get => _siteName;
            set
            {
                if (string.Equals(_siteName, value, StringComparison.Ordinal))
                    return;
                
                _siteName = value;
                RaisePropertyChanged(nameof(SiteName));
            }
        }
        
        private string _siteAddress;
        public string SiteAddress
        {
            get => _siteAddress;
            set
            {
                if (string.Equals(_siteAddress, value, StringComparison.Ordinal))
                    return;
                
                _siteAddress = value;
                RaisePropertyChanged(nameof(SiteAddress));
            }
        }
        
        private string _siteCityAndState;
        public string SiteCityAndState
        {
            get => _siteCityAndState;
            set
            {
                if (string.Equals(_siteCityAndState, value, StringComparison.Ordinal))
                    return;
                
                _siteCityAndState = value;
                RaisePropertyChanged(nameof(SiteCityAndState));
            }
        }
        
        private string _contactName;
        public string ContactName
        {
            get => _contactName;
            set
            {
                if (string.Equals(_contactName, value, StringComparison.Ordinal))
                    return;
                
                _contactName = value;
                RaisePropertyChanged(nameof(ContactName));
            }
        }
        
        /// <summary>
        /// Setting the phone number does not update CanCall; callers must set both so the call
        /// action matches the number shown.
        /// </summary>
        private string _contactPhone;
        public string ContactPhone
        {
            get => _contactPhone;
            set
            {
                if (string.Equals(_contactPhone, value, StringComparison.Ordinal))
                    return;
                
                _contactPhone = value;
                RaisePropertyChanged(nameof(ContactPhone));
            }
        }

        private string _summaryNote;
        public string SummaryNote
        {
            get => _summaryNote;
            set
            {
                if (string.Equals(_summaryNote, value, StringComparison.Ordinal))
                    return;
                
                _summaryNote = value;
                RaisePropertyChanged(nameof(SummaryNote));
            }
        }

        private bool _canCall;
        public bool CanCall
        {
            get => _canCall;
            set
            {
                if (_canCall == value)
                    return;
                
                _canCall = value;
                RaisePropertyChanged(nameof(CanCall));
            }
        }

        /// <summary>
        /// This flag and CustomerPONumber are set independently, so the flag can be true while the
        /// number is still null.
        /// </summary>
        private bool _isCustomerPOAvailable;
        public bool IsCustomerPOAvailable
        {
            get => _isCustomerPOAvailable;
            set
            {
                if (_isCustomerPOAvailable == value)
                    return;
                
                _isCustomerPOAvailable = value;
                RaisePropertyChanged(nameof(IsCustomerPOAvailable));
            }
        }

        private string _customerPONumber;
        public string CustomerPONumber
        {
            get => _customerPONumber;
            set
            {
                if (string.Equals(_customerPONumber, value, StringComparison.Ordinal))
                    return;
                
                _customerPONumber = value;
                RaisePropertyChanged(nameof(CustomerPONumber));
            }
        }

        private string _siteAlertNote;
        public string SiteAlertNote
        {
            get => _siteAlertNote;
            set
            {
                if (string.Equals(_siteAlertNote, value, StringComparison.Ordinal))
                    return;
                
                _siteAlertNote = value;
                RaisePropertyChanged(nameof(SiteAlertNote));
            }
        }

        /// <summary>
        /// Visibility of the alert note is a separate flag; clearing SiteAlertNote does not hide
        /// it.
        /// </summary>
        private bool _displaySiteAlertNote;
        public bool DisplaySiteAlertNote
        {
            get => _displaySiteAlertNote;
            set
            {
                if (_displaySiteAlertNote == value)
                    return;
                
                _displaySiteAlertNote = value;
                RaisePropertyChanged(nameof(DisplaySiteAlertNote));
            }
        }

        /// <summary>
        /// The full assignment object is public while its id lives in the private
        /// CurrentAssignmentId, and neither setter updates the other.
        /// </summary>
        private Assignment _currentAssignment;
        public Assignment CurrentAssignment
        {
            get => _currentAssignment;
            set
            {
                if (Equals(_currentAssignment, value))
                    return;

                _currentAssignment = value;
                RaisePropertyChanged(nameof(CurrentAssignment));
            }
        }
        
        /// <summary>
        /// Raises a notification only on a real change, so setting true twice before setting false
        /// still produces one false change.
        /// </summary>
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        private string _appointmentTimeDisplay;
        public string AppointmentTimeDisplay
        {
            get => _appointmentTimeDisplay;
            set
            {
                if (string.Equals(_appointmentTimeDisplay, value, StringComparison.Ordinal))
                    return;
                
                _appointmentTimeDisplay = value;
                RaisePropertyChanged(nameof(AppointmentTimeDisplay));
            }
        }
        
        /// <summary>
        /// Starts as the text "None" rather than null, and the ordinal check treats "none" as a
        /// different value.
        /// </summary>
        private string _statusFlag = "None";
        public string StatusFlag
        {
            get => _statusFlag;
            set
            {
                if (string.Equals(_statusFlag, value, StringComparison.Ordinal))
                    return;
                
                _statusFlag = value;
                RaisePropertyChanged(nameof(StatusFlag));
            }
        }

        private double laborHours = 0;
        public double LaborHours
        {
            get => laborHours;
            set
            {
                // Doubles are compared exactly, so 0.1 + 0.2, which is 0.30000000000000004, is not
                // equal to 0.3 and raises a notification.
                if (laborHours == value)
                    return;
                
                laborHours = value;
                RaisePropertyChanged(nameof(LaborHours));
            }
        }

        /// <summary>
        /// Starts at zero, so assigning zero before any other value raises no notification.
        /// </summary>
        private int materialsCount = 0;
        public int MaterialsCount
        {
            get => materialsCount;
            set
            {
                if (materialsCount == value)
                    return;
                
                materialsCount = value;
                RaisePropertyChanged(nameof(MaterialsCount));
            }
        }

        private int purchaseOrdersCount = 0;
        public int PurchaseOrdersCount
        {
            get => purchaseOrdersCount;
            set
            {
                if (purchaseOrdersCount == value)
                    return;
                
                purchaseOrdersCount = value;
                RaisePropertyChanged(nameof(PurchaseOrdersCount));
            }
        }

        /// <summary>
        /// Holds display text rather than numbers, so callers must assign a complete phrase such as
        /// "3 of 5 Done"; nothing here computes it from counts.
        /// </summary>
        private string _tasksCount = "0 of 0 Done";
        public string TasksCount
        {
            get => _tasksCount;
            set
            {
                if (string.Equals(_tasksCount, value, StringComparison.Ordinal))
                    return;
                
                _tasksCount = value;
                RaisePropertyChanged(nameof(TasksCount));
            }
        }

        /// <summary>
        /// Holds already-formatted currency text, starting at "$0", so formatting happens before
        /// assignment.
        /// </summary>
        private string _otherCharges = "$0";
        public string OtherCharges
        {
            get => _otherCharges;
            set
            {
                if (string.Equals(_otherCharges, value, StringComparison.Ordinal))
                    return;
                
                _otherCharges = value;
                RaisePropertyChanged(nameof(OtherCharges));
            }
        }
        #endregion
        
        /// <summary>
        /// Injected services are still null while this runs, so the constructor only passes its
        /// arguments to the base class and creates the command that uses them later.
        /// </summary>
        public WorkOrderDetailViewModel(INavigationService navigationService, 
                                        IWorkOrderNavigationService teamNavigationService,
                                        IEventAggregator eventAggregator,
                                        INavigationMenuViewModel navigationMenuViewModel, 
                                        ILogger logger)
                : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger)
        {
            // The async lambda becomes an async void delegate, so Execute returns at the first
            // incomplete await, and an exception from OpenWorkOderAssignments goes to the
            // synchronization context instead of the caller of Execute.
            ListAssignmentsCommand = new DelegateCommand(async () => await OpenWorkOderAssignments());
        }
    }
}

/*
 * Holds one labor time entry, derived from OfflineModelBase, and converts it to and from the
 * EvveRelDTO.Labor transfer object. Each stored property's setter returns early when the value is
 * unchanged. Otherwise it also raises change events for every computed property that reads it, so
 * bound views refresh IsClockedIn, HoursWorked, CalculatedBilledHours and the flat-rate flags even
 * though those getters raise nothing themselves. CreateLabor builds a new, unsynced entry with no
 * clock times, while MapFromDto and MapToDto copy fields across the transfer boundary. Hours come
 * from CalculateHours, which subtracts the in time from a given out time and, once clocked out,
 * can round up to a quarter or half hour through RollUpHoursOnClockOut.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IxroTra.Models.Enums;
using EvveRelDTO;
using SQLite;

namespace IxroTra.Models
{
    /// <summary>
    /// IsDeleted, SyncErrorCode, SyncErrorMessage, LastModified and ServerLastModified are assigned
    /// here but not declared, so they are inherited along with OnPropertyChanged.
    /// </summary>
    public class Labor : OfflineModelBase
    {
        /// <summary>
        /// Within this class each backing field is read and written only by its own property. Any
        /// new assignment should go through the property so that change events still fire.
        /// </summary>
        private Guid _id;
        private string _companyCode;
        private string _technicianCode;
        private Technician _technician;
        private DateTime? _workDate;
        private DateTime? _dateTimeIn;
        private DateTime? _dateTimeOut;
        private bool _timeInEmpty;
        private bool _timeOutEmpty;
        private double _hours;
        private double _hoursBilled;
        private string _payType;
        private PayType _laborPayType;
        private string _laborBillingCode;
        /// <summary>
        /// These two descriptions start as an empty string rather than null, so a later assignment
        /// of null counts as a change and raises an event.
        /// </summary>
        private string _billingCodeDescription = string.Empty;
        private string _billCustomer;
        private string _costTypeCode;
        private string _costTypeDescription = string.Empty;
        private bool _isPhaseCostTypeSelectionRequired;
        private bool _billed;
        private bool _updatedToPayroll;
        private double _latitude;
        private double _longitude;
        private double _accuracy;
        private string _geoLocationErrorMessage;
        private string _jobSite;
        private bool _isJob;
        private string _phaseMask;
        private string _jobCode;
        private string _phaseCode;
        private string _phaseDescription;
        private bool _isTimekeeping;
        private string _priceType;
        private Guid _workOrderId;
        private string _workOrderCode;
        private bool _readOnly;
        private decimal _companyEquipmentHours;
        private bool _updatedLabor;
        private bool _updatedCompanyEquipment;
        private string _companyEquipmentItemCode;
        private CompanyEquipmentItem _companyEquipmentItem;
        /// <summary>
        /// Starts true, so an instance built by MapFromDto or a plain constructor counts as synced;
        /// CreateLabor sets it to false for new entries.
        /// </summary>
        private bool _isSynced = true;

        /// <summary>
        /// Guids compare by value, so reassigning the same id raises no event.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// String setters compare ordinally, so a change in letter case alone counts as a change
        /// and raises the event, while null replacing null does not.
        /// </summary>
        public string CompanyCode
        {
            get => _companyCode;
            set
            {
                if (string.Equals(_companyCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _companyCode = value;
                OnPropertyChanged("CompanyCode");
            }
        }
        public string TechnicianCode
        {
            get => _technicianCode;
            set
            {
                if (string.Equals(_technicianCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _technicianCode = value;
                OnPropertyChanged("TechnicianCode");
            }
        }
        public Technician Technician
        {
            get => _technician;
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise defers to
                // Technician's own Equals, which may be reference equality.
                if (Equals(_technician, value))
                {
                    return;
                }
                _technician = value;
                OnPropertyChanged("Technician");
            }
        }
        public DateTime? WorkDate
        {
            get => _workDate;
            set
            {
                // Both nullables are boxed; two nulls or two equal DateTime values compare equal,
                // so no event is raised for them.
                if (Equals(_workDate, value))
                {
                    return;
                }
                _workDate = value;
                OnPropertyChanged("WorkDate");
            }
        }
        /// <summary>
        /// IsClockedIn, HoursWorked and CalculatedBilledHours all read DateTimeIn, so they are
        /// notified along with it; a new dependent getter must be added to this list.
        /// </summary>
        public DateTime? DateTimeIn
        {
            get => _dateTimeIn;
            set
            {
                if (Equals(_dateTimeIn, value))
                {
                    return;
                }
                _dateTimeIn = value;
                OnPropertyChanged("IsClockedIn");
                OnPropertyChanged("HoursWorked");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("DateTimeIn");
            }
        }
        /// <summary>
        /// Any value here, even DateTime.MinValue, makes IsClockedOut true, so IsClockedOut is
        /// notified in addition to the properties that DateTimeIn refreshes.
        /// </summary>
        public DateTime? DateTimeOut
        {
            get => _dateTimeOut;
            set
            {
                if (Equals(_dateTimeOut, value))
                {
                    return;
                }
                _dateTimeOut = value;
                OnPropertyChanged("IsClockedIn");
                OnPropertyChanged("HoursWorked");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("IsClockedOut");
                OnPropertyChanged("DateTimeOut");
            }
        }
        /// <summary>
        /// When true, HoursWorked returns the stored Hours instead of timing from DateTimeIn to
        /// now. CalculatedBilledHours also reads this flag.
        /// </summary>
        public bool TimeInEmpty
        {
            get => _timeInEmpty;
            set
            {
                if (_timeInEmpty == value)
                {
                    return;
                }
                _timeInEmpty = value;
                OnPropertyChanged("HoursWorked");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("TimeInEmpty");
            }
        }
        /// <summary>
        /// Only CalculatedBilledHours reads this flag: both flags false selects HoursBilled.
        /// </summary>
        public bool TimeOutEmpty
        {
            get => _timeOutEmpty;
            set
            {
                if (_timeOutEmpty == value)
                {
                    return;
                }
                _timeOutEmpty = value;
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("TimeOutEmpty");
            }
        }
        /// <summary>
        /// Exact double comparison. Any value further than 0.001 from zero makes IsClockedOut true,
        /// so setting hours directly changes the clock state and every hours property.
        /// </summary>
        public double Hours
        {
            get => _hours;
            set
            {
                if (_hours == value)
                {
                    return;
                }
                _hours = value;
                OnPropertyChanged("IsClockedOut");
                OnPropertyChanged("IsClockedIn");
                OnPropertyChanged("HoursWorked");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("Hours");
            }
        }
        /// <summary>
        /// A value further than 0.001 from zero makes CalculatedBilledHours return it instead of
        /// HoursWorked.
        /// </summary>
        public double HoursBilled
        {
            get => _hoursBilled;
            set
            {
                if (_hoursBilled == value)
                {
                    return;
                }
                _hoursBilled = value;
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("HoursBilled");
            }
        }
        public string PayType
        {
            get => _payType;
            set
            {
                if (string.Equals(_payType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payType = value;
                OnPropertyChanged("PayType");
            }
        }

        /// <summary>
        /// Kept separately from the string PayType; neither mapper nor CreateLabor sets it, and
        /// NotMapped excludes it from attribute-based mapping.
        /// </summary>
        [NotMapped]
        public PayType LaborPayType
        {
            get => _laborPayType;
            set
            {
                if (Equals(_laborPayType, value))
                {
                    return;
                }
                _laborPayType = value;
                OnPropertyChanged("LaborPayType");
            }
        }
        public string LaborBillingCode
        {
            get => _laborBillingCode;
            set
            {
                if (string.Equals(_laborBillingCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _laborBillingCode = value;
                OnPropertyChanged("LaborBillingCode");
            }
        }

        /// <summary>
        /// Matched exactly against "Y" by IsExtraWork and against "N" in flat-rate site billing.
        /// Any other value, including null, is neither extra work nor a zero-billed site entry.
        /// </summary>
        public string BillCustomer
        {
            get => _billCustomer;
            set
            {
                if (string.Equals(_billCustomer, value, StringComparison.Ordinal))
                {
                    return;
                }
                _billCustomer = value;
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("IsExtraWork");
                OnPropertyChanged("BillCustomer");
            }
        }
        public string CostTypeCode
        {
            get => _costTypeCode;
            set
            {
                if (string.Equals(_costTypeCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _costTypeCode = value;
                OnPropertyChanged("CostTypeCode");
            }
        }

        /// <summary>
        /// IsBilled mirrors this value, and a billed entry counts as clocked out, so every clock
        /// and hours property is notified.
        /// </summary>
        public bool Billed
        {
            get => _billed;
            set
            {
                if (_billed == value)
                {
                    return;
                }
                _billed = value;
                OnPropertyChanged("IsBilled");
                OnPropertyChanged("IsClockedOut");
                OnPropertyChanged("IsClockedIn");
                OnPropertyChanged("HoursWorked");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("Billed");
            }
        }
        public bool UpdatedToPayroll
        {
            get => _updatedToPayroll;
            set
            {
                if (_updatedToPayroll == value)
                {
                    return;
                }
                _updatedToPayroll = value;
                OnPropertyChanged("UpdatedToPayroll");
            }
        }

        public double Latitude
        {
            get => _latitude;
            set
            {
                if (_latitude == value)
                {
                    return;
                }
                _latitude = value;
                OnPropertyChanged("Latitude");
            }
        }
        public double Longitude
        {
            get => _longitude;
            set
            {
                if (_longitude == value)
                {
                    return;
                }
                _longitude = value;
                OnPropertyChanged("Longitude");
            }
        }
        public double Accuracy
        {
            get => _accuracy;
            set
            {
                if (_accuracy == value)
                {
                    return;
                }
                _accuracy = value;
                OnPropertyChanged("Accuracy");
            }
        }
        public string GeoLocationErrorMessage
        {
            get => _geoLocationErrorMessage;
            set
            {
                if (string.Equals(_geoLocationErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _geoLocationErrorMessage = value;
                OnPropertyChanged("GeoLocationErrorMessage");
            }
        }
        public string JobSite
        {
            get => _jobSite;
            set
            {
                if (string.Equals(_jobSite, value, StringComparison.Ordinal))
                {
                    return;
                }
                _jobSite = value;
                OnPropertyChanged("JobSite");
            }
        }
        /// <summary>
        /// Splits flat-rate entries into the site variant (false) and the job variant (true), so
        /// both flat-rate flags and CalculatedBilledHours are notified.
        /// </summary>
        public bool IsJob
        {
            get => _isJob;
            set
            {
                if (_isJob == value)
                {
                    return;
                }
                _isJob = value;
                OnPropertyChanged("IsFlatRateSiteWO");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("IsFlatRateJobWO");
                OnPropertyChanged("IsJob");
            }
        }
        public string PhaseMask
        {
            get => _phaseMask;
            set
            {
                if (string.Equals(_phaseMask, value, StringComparison.Ordinal))
                {
                    return;
                }
                _phaseMask = value;
                OnPropertyChanged("PhaseMask");
            }
        }
        public string JobCode
        {
            get => _jobCode;
            set
            {
                if (string.Equals(_jobCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _jobCode = value;
                OnPropertyChanged("JobCode");
            }
        }
        public string PhaseCode
        {
            get => _phaseCode;
            set
            {
                if (string.Equals(_phaseCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _phaseCode = value;
                OnPropertyChanged("PhaseCode");
            }
        }
        public string PhaseDescription
        {
            get => _phaseDescription;
            set
            {
                if (string.Equals(_phaseDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _phaseDescription = value;
                OnPropertyChanged("PhaseDescription");
            }
        }
        public bool IsTimekeeping
        {
            get => _isTimekeeping;
            set
            {
                if (_isTimekeeping == value)
                {
                    return;
                }
                _isTimekeeping = value;
                OnPropertyChanged("IsTimekeeping");
            }
        }
        /// <summary>
        /// A value of exactly "F" marks flat rate, which IsFlatRateSiteWO and IsFlatRateJobWO test,
        /// and which changes CalculatedBilledHours.
        /// </summary>
        public string PriceType
        {
            get => _priceType;
            set
            {
                if (string.Equals(_priceType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _priceType = value;
                OnPropertyChanged("IsFlatRateSiteWO");
                OnPropertyChanged("CalculatedBilledHours");
                OnPropertyChanged("IsFlatRateJobWO");
                OnPropertyChanged("PriceType");
            }
        }
        public Guid WorkOrderId
        {
            get => _workOrderId;
            set
            {
                if (_workOrderId == value)
                {
                    return;
                }
                _workOrderId = value;
                OnPropertyChanged("WorkOrderId");
            }
        }
        public string WorkOrderCode
        {
            get => _workOrderCode;
            set
            {
                if (string.Equals(_workOrderCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _workOrderCode = value;
                OnPropertyChanged("WorkOrderCode");
            }
        }
        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                if (_readOnly == value)
                {
                    return;
                }
                _readOnly = value;
                OnPropertyChanged("ReadOnly");
            }
        }

        /// <summary>
        /// Boxed comparison of decimals is by value, so 1.0m and 1.00m count as equal and raise no
        /// event.
        /// </summary>
        public decimal CompanyEquipmentHours
        {
            get => _companyEquipmentHours;
            set
            {
                if (Equals(_companyEquipmentHours, value))
                {
                    return;
                }
                _companyEquipmentHours = value;
                OnPropertyChanged("CompanyEquipmentHours");
            }
        }

        public bool UpdatedLabor
        {
            get => _updatedLabor;
            set
            {
                if (_updatedLabor == value)
                {
                    return;
                }
                _updatedLabor = value;
                OnPropertyChanged("UpdatedLabor");
            }
        }

        public bool UpdatedCompanyEquipment
        {
            get => _updatedCompanyEquipment;
            set
            {
                if (_updatedCompanyEquipment == value)
                {
                    return;
                }
                _updatedCompanyEquipment = value;
                OnPropertyChanged("UpdatedCompanyEquipment");
            }
        }

        /// <summary>
        /// MapFromDto fills this from the nested equipment item's own code; MapToDto sends it as
        /// stored, even if it differs from CompanyEquipmentItem.
        /// </summary>
        public string CompanyEquipmentItemCode
        {
            get => _companyEquipmentItemCode;
            set
            {
                if (string.Equals(_companyEquipmentItemCode, value, StringComparison.Ordinal))

                {
                    return;
                }
                _companyEquipmentItemCode = value;
                OnPropertyChanged("CompanyEquipmentItemCode");
            }
        }

        /// <summary>
        /// ForeignKey names CompanyEquipmentItemCode as the key property behind this navigation
        /// property.
        /// </summary>
        [ForeignKey("CompanyEquipmentItemCode")]
        public CompanyEquipmentItem CompanyEquipmentItem
        {
            get => _companyEquipmentItem;
            set
            {
                if (Equals(_companyEquipmentItem, value))
                {
                    return;
                }
                _companyEquipmentItem = value;
                OnPropertyChanged("CompanyEquipmentItem");
            }
        }

        /// <summary>
        /// Display text that is not persisted. CreateLabor fills it from its argument; neither
        /// mapper carries it.
        /// </summary>
        [NotMapped]
        public string BillingCodeDescription
        {
            get => _billingCodeDescription;
            set
            {
                if (string.Equals(_billingCodeDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _billingCodeDescription = value;
                OnPropertyChanged("BillingCodeDescription");
            }
        }

        /// <summary>
        /// Not persisted. CreateLabor copies it from the phase; MapFromDto leaves the empty-string
        /// default.
        /// </summary>
        [NotMapped]
        public string CostTypeDescription
        {
            get => _costTypeDescription;
            set
            {
                if (string.Equals(_costTypeDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _costTypeDescription = value;
                OnPropertyChanged("CostTypeDescription");
            }
        }

        /// <summary>
        /// Not persisted and not set by the mappers or by CreateLabor, so it stays false unless
        /// assigned elsewhere.
        /// </summary>
        [NotMapped]
        public bool IsPhaseCostTypeSelectionRequired
        {
            get => _isPhaseCostTypeSelectionRequired;
            set
            {
                if (_isPhaseCostTypeSelectionRequired == value)
                {
                    return;
                }
                _isPhaseCostTypeSelectionRequired = value;
                OnPropertyChanged("IsPhaseCostTypeSelectionRequired");
            }
        }

        public bool IsSynced
        {
            get => _isSynced;
            set
            {
                if (_isSynced == value)
                {
                    return;
                }
                _isSynced = value;
                OnPropertyChanged(nameof(IsSynced));
            }
        }

        /// <summary>
        /// Returns null for a null DTO. Otherwise it builds the entry through the property setters,
        /// so values equal to the defaults (null, false, zero) are skipped without events.
        /// </summary>
        public static Labor MapFromDto(EvveRelDTO.Labor laborDto)
        {
            if (laborDto == null)
            {
                return null;
            }
            // TechnicianCode and CompanyEquipmentItemCode are read from the nested DTO objects and
            // become null when those are null. LastModified is written to both LastModified and
            // ServerLastModified. IsSynced is left at its default of true.
            return new Labor
            {
                Id = laborDto.Id,
                CompanyCode = laborDto.CompanyCode,
                Technician = Technician.MapFromDto(laborDto.Technician),
                WorkDate = laborDto.WorkDate,
                DateTimeIn = laborDto.DateTimeIn,
                DateTimeOut = laborDto.DateTimeOut,
                TimeInEmpty = laborDto.TimeInEmpty,
                TimeOutEmpty = laborDto.TimeOutEmpty,
                Hours = Convert.ToDouble(laborDto.Hours),
                HoursBilled = Convert.ToDouble(laborDto.HoursBilled),
                PayType = laborDto.PayType,
                LaborBillingCode = laborDto.LaborBillingCode,
                BillCustomer = laborDto.BillCustomer,
                CostTypeCode = laborDto.CostTypeCode,
                Billed = laborDto.Billed,
                UpdatedToPayroll = laborDto.UpdatedToPayroll,
                Latitude = Convert.ToDouble(laborDto.Latitude),
                Longitude = Convert.ToDouble(laborDto.Longitude),
                Accuracy = Convert.ToDouble(laborDto.Accuracy),
                GeoLocationErrorMessage = laborDto.GeoLocationErrorMessage,
                JobSite = laborDto.JobSite,
                IsJob = laborDto.JobWorkOrder,
                PhaseMask = laborDto.PhaseMask,
                JobCode = laborDto.JobCode,
                PhaseCode = laborDto.PhaseCode,
                PhaseDescription = laborDto.PhaseDescription,
                IsTimekeeping = laborDto.Timekeeping,
                PriceType = laborDto.PriceType,
                WorkOrderId = laborDto.WorkOrderId,
                WorkOrderCode = laborDto.WorkOrderCode,
                TechnicianCode = laborDto.Technician?.TechnicianCode,
                CompanyEquipmentHours = laborDto.CompanyEquipmentHours,
                CompanyEquipmentItem = laborDto.CompanyEquipmentItem != null ? CompanyEquipmentItem.MapFromDto(laborDto.CompanyEquipmentItem, false) : null,
                CompanyEquipmentItemCode = laborDto.CompanyEquipmentItem?.CompanyEquipmentItemCode,
                IsDeleted = laborDto.Deleted,
                SyncErrorCode = laborDto.SyncErrorCode,
                SyncErrorMessage = laborDto.SyncErrorMessage,
                LastModified = laborDto.LastModified,
                ServerLastModified = laborDto.LastModified,
                ReadOnly = laborDto.ReadOnly,
                UpdatedCompanyEquipment = laborDto.UpdatedCompanyEquipment,
                UpdatedLabor = laborDto.UpdatedLabor,
            };
        }

        /// <summary>
        /// Builds a fresh entry before any clock times exist. TimeInEmpty and TimeOutEmpty are
        /// true, BillCustomer is "N", Billed is false, IsSynced is false and UpdatedLabor is true.
        /// The work order and phase are optional.
        /// </summary>
        public static Labor CreateLabor(string companyCode, string technicianCode, DateTime? workDate, string payType, string defaultLaborBillingCode = "", string billingCodeDescription = "", WorkOrder workOrder = null, Phase phase = null)
        {
            // Example: a work order with JobWorkOrder true gives the job's description as JobSite
            // (null if Job is null) and sets IsJob true. Otherwise the site name is used, and with
            // no work order JobSite is empty and WorkOrderId is Guid.Empty.
            return new Labor
            {
                WorkDate = workDate,
                CompanyCode = companyCode,
                Billed = false,
                HoursBilled = 0,
                TechnicianCode = technicianCode,
                PayType = payType,
                LaborBillingCode = defaultLaborBillingCode,
                BillingCodeDescription = billingCodeDescription,
                DateTimeIn = null,
                DateTimeOut = null,
                TimeInEmpty = true,
                TimeOutEmpty = true,
                BillCustomer = "N",
                PriceType = workOrder?.PriceType,
                WorkOrderCode = workOrder?.WorkOrderCode,
                JobSite = workOrder != null ? workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName : string.Empty,
                IsJob = workOrder != null && workOrder.JobWorkOrder,
                IsSynced = false,
                JobCode = workOrder?.JobCode,
                CostTypeDescription = phase?.CostTypeDescription,
                CostTypeCode = phase?.CostTypeCode,
                PhaseCode = phase?.PhaseCode,
                PhaseDescription = phase?.Description,
                WorkOrderId = workOrder?.Id ?? Guid.Empty,
                UpdatedLabor = true
            };
        }

        #region Non DB Properties

        /// <summary>
        /// Alias of Billed, kept so that IsClockedOut and bindings read a computed name.
        /// </summary>
        public bool IsBilled => Billed;

        /// <summary>
        /// Clocked in means a start time exists and no finish has been recorded. Because any
        /// DateTimeOut value, any nonzero Hours or a billed flag makes IsClockedOut true, each of
        /// these also rules out IsClockedIn.
        /// </summary>
        public bool IsClockedIn => DateTimeIn.HasValue && (DateTimeOut == null || DateTimeOut.Value == DateTime.MinValue) && !IsClockedOut;

        /// <summary>
        /// Hours further than 0.001 from zero count as clocked out even without DateTimeOut.
        /// Example: Hours 0.0005 does not, Hours 0.25 does.
        /// </summary>
        public bool IsClockedOut => DateTimeOut.HasValue || Math.Abs(Hours - 0.00) > 0.001 || IsBilled;

        /// <summary>
        /// Clocked out returns the stored Hours. Clocked in with TimeInEmpty true also returns
        /// Hours. Clocked in with a real start time computes a live value from DateTimeIn to
        /// DateTime.Now. Any other state falls back to Hours. Because the live branch runs only
        /// when not clocked out, CalculateHours reading HoursWorked back only ever gets the stored
        /// Hours, so the two cannot recurse.
        /// </summary>
        [NotMapped]
        public double HoursWorked => IsClockedOut ? Hours
            : IsClockedIn ? TimeInEmpty ? Hours
            : CalculateHours(DateTime.Now) : Hours;

        [NotMapped]
        public double CalculatedBilledHours
        {
            get
            {
                // The stored HoursBilled is used once it is fixed: the entry is billed,
                // HoursBilled is nonzero, both times were entered, or the entry is clocked out.
                // Otherwise the running HoursWorked is used. && binds tighter than ||, so both
                // empty flags must be false together.
                var billedHours = Billed || Math.Abs(HoursBilled - 0.00) > 0.001 || TimeInEmpty == false && TimeOutEmpty == false || IsClockedOut
                    ? HoursBilled
                    : HoursWorked;

                // Flat-rate site entries bill nothing until clock-out, and then bill only when the
                // customer is charged. Example: clocked out, BillCustomer "Y", HoursBilled 2
                // returns 2; the same entry with "N" returns 0.
                if (IsFlatRateSiteWO)
                {
                    if (IsClockedOut)
                    {
                        return BillCustomer == "N" ? 0.00 : billedHours;
                    }
                    return 0.00;
                }
                // Flat-rate job entries never bill hours, whatever the clock state.
                if (IsFlatRateJobWO)
                {
                    return 0.00;
                }

                return billedHours;
            }
        }

        /// <summary>
        /// Requires PriceType exactly "F"; a null or lowercase value is not flat rate.
        /// </summary>
        [NotMapped]
        public bool IsFlatRateSiteWO => PriceType == "F" && !IsJob;

        [NotMapped]
        public bool IsFlatRateJobWO => PriceType == "F" && IsJob;

        /// <summary>
        /// Exact match on "Y", so a null or lowercase value is not extra work.
        /// </summary>
        [NotMapped]
        public bool IsExtraWork => BillCustomer == "Y";
        #endregion

        #region Methods
        /// <summary>
        /// Returns hours between DateTimeIn and dateTimeOut, rounded to two decimals, or 0 when
        /// DateTimeIn is null. dateTimeOut must have a value whenever DateTimeIn is set, since its
        /// Value is read without a check. rollUpHours holds a RollupHours value and applies only to
        /// clocked-out entries.
        /// </summary>
        public double CalculateHours(DateTime? dateTimeOut, int rollUpHours = 0)
        {
            double calculatedHours = 0.00;
            if (DateTimeIn != null)
            {
                // When clocked out and the out date is on or before the in date, only the times of
                // day are subtracted, ignoring the dates. Example: in 08:00 and out 09:06 on the
                // same day gives 66 minutes. Any other case uses the full difference across dates.
                var timeSpan = IsClockedOut && dateTimeOut.Value.Date <= DateTimeIn.Value.Date
                    ? TimeSpan.FromTicks(dateTimeOut.Value.TimeOfDay.Ticks - DateTimeIn.Value.TimeOfDay.Ticks)
                    : TimeSpan.FromTicks(dateTimeOut.Value.Ticks - DateTimeIn.Value.Ticks);
                // Example: 66 minutes / 60 = 1.1 hours.
                calculatedHours = timeSpan.TotalMinutes / 60;
                // Spans under a whole minute floor to zero and yield 0 hours. Example: 40 seconds
                // gives 0, not 0.01.
                if (Math.Abs(Math.Floor(timeSpan.TotalMinutes) - 0.00) <= 0.001)
                {
                    calculatedHours = 0.00;
                }
                else if (Math.Floor(timeSpan.TotalMinutes) < 0.00)
                {
                    // A negative span, such as an out time of day earlier than the in time on the
                    // same date, yields 0. A clocked-out entry instead keeps its stored positive
                    // Hours, which is what HoursWorked returns once clocked out.
                    calculatedHours = 0.00;
                    if (IsClockedOut && HoursWorked > 0.00)
                    {
                        calculatedHours = HoursWorked;
                    }
                }
                else if (IsClockedOut && Math.Floor(timeSpan.TotalMinutes) > 0.00 && rollUpHours != (int)RollupHours.DontRoundUp)
                {
                    // Rounding up runs only for positive spans on clocked-out entries when
                    // rounding is requested. Example: 1.1 hours with QuarterHour becomes 1.25.
                    calculatedHours = RollUpHoursOnClockOut(calculatedHours, rollUpHours);
                }
            }

            // Example: 100 minutes gives 1.6666… and returns 1.67.
            return Math.Round(calculatedHours, 2);
        }

        /// <summary>
        /// labor must not be null, since its members are read with no check. Doubles are converted
        /// to decimal for the DTO. Sync error fields, ServerLastModified, IsSynced and the unmapped
        /// descriptions are not copied.
        /// </summary>
        public static EvveRelDTO.Labor MapToDto(Labor labor)
        {
            var laborDto = new EvveRelDTO.Labor();

            laborDto.Id = labor.Id;
            laborDto.CompanyCode = labor.CompanyCode;
            // Whatever Technician.MapToDto returns for a null technician is stored as is.
            laborDto.Technician = Technician.MapToDto(labor.Technician);
            laborDto.WorkDate = labor.WorkDate;
            laborDto.DateTimeIn = labor.DateTimeIn;
            laborDto.DateTimeOut = labor.DateTimeOut;
            laborDto.TimeInEmpty = labor.TimeInEmpty;
            laborDto.TimeOutEmpty = labor.TimeOutEmpty;
            laborDto.Hours = Convert.ToDecimal(labor.Hours);
            laborDto.HoursBilled = Convert.ToDecimal(labor.HoursBilled);
            laborDto.PayType = labor.PayType;
            laborDto.LaborBillingCode = labor.LaborBillingCode;
            laborDto.BillCustomer = labor.BillCustomer;
            laborDto.CostTypeCode = labor.CostTypeCode;
            laborDto.Billed = labor.Billed;
            laborDto.UpdatedToPayroll = labor.UpdatedToPayroll;
            laborDto.Latitude = Convert.ToDecimal(labor.Latitude);
            laborDto.Longitude = Convert.ToDecimal(labor.Longitude);
            laborDto.Accuracy = Convert.ToDecimal(labor.Accuracy);
            laborDto.GeoLocationErrorMessage = labor.GeoLocationErrorMessage;
            laborDto.JobSite = labor.JobSite;
            laborDto.JobWorkOrder = labor.IsJob;
            laborDto.PhaseMask = labor.PhaseMask;
            laborDto.JobCode = labor.JobCode;
            laborDto.PhaseCode = labor.PhaseCode;
            laborDto.PhaseDescription = labor.PhaseDescription;
            laborDto.Timekeeping = labor.IsTimekeeping;
            laborDto.PriceType = labor.PriceType;
            laborDto.WorkOrderId = labor.WorkOrderId;
            laborDto.WorkOrderCode = labor.WorkOrderCode;
            laborDto.CompanyEquipmentHours = labor.CompanyEquipmentHours;
            // The code is copied from this entry's own property rather than taken from the nested
            // item, unlike MapFromDto.
            laborDto.CompanyEquipmentItemCode = labor.CompanyEquipmentItemCode;
            laborDto.CompanyEquipmentItem = labor.CompanyEquipmentItem != null ? CompanyEquipmentItem.MapToDto(labor.CompanyEquipmentItem) : null;
            laborDto.Deleted = labor.IsDeleted;
            laborDto.LastModified = labor.LastModified;
            laborDto.ReadOnly = labor.ReadOnly;
            laborDto.UpdatedLabor = labor.UpdatedLabor;
            laborDto.UpdatedCompanyEquipment = labor.UpdatedCompanyEquipment;
            return laborDto;
        }

        /// <summary>
        /// Rounds totalHours up to the next quarter or half hour by working in ticks. Exact
        /// multiples and unrecognized rollUpHours values return totalHours unchanged.
        /// </summary>
        private double RollUpHoursOnClockOut(double totalHours, int rollUpHours)
        {
            // One minute is 600,000,000 ticks, so 1.1 hours (66 minutes) is 39,600,000,000 ticks.
            var totalTicks = TimeSpan.FromHours(totalHours).Ticks;
            var calculatedHours = totalHours;

            // A value outside QuarterHour and HalfHour matches no case and leaves calculatedHours
            // equal to totalHours.
            switch ((RollupHours)rollUpHours)
            {
                case RollupHours.QuarterHour:
                    {
                        var quarterHourOnTicks = TimeSpan.FromMinutes(15).Ticks;
                        // Example: 66 minutes mod 15 leaves 6 minutes (3,600,000,000 ticks), so
                        // the remainder to the next boundary is 9 minutes (5,400,000,000 ticks).
                        var remainderTicks = quarterHourOnTicks - totalTicks % quarterHourOnTicks;
                        // On an exact multiple the hours are kept. Otherwise calculatedHours now
                        // holds a tick count, not hours: 39,600,000,000 + 5,400,000,000 =
                        // 45,000,000,000 ticks.
                        calculatedHours = totalTicks % quarterHourOnTicks == 0 ? totalHours : totalTicks + remainderTicks;
                        break;
                    }
                case RollupHours.HalfHour:
                    {
                        var halfHourOnTicks = TimeSpan.FromMinutes(30).Ticks;
                        var remainderTicks = halfHourOnTicks - totalTicks % halfHourOnTicks;
                        calculatedHours = totalTicks % halfHourOnTicks == 0 ? totalHours : totalTicks + remainderTicks;
                        break;
                    }
            }

            // Equality with the input marks the unchanged-hours case. Any other value is a tick
            // count that still has to be converted.
            if (calculatedHours.Equals(totalHours))
            {
                return calculatedHours;
            }

            // The tick count becomes a TimeSpan and is read back as hours. Example: 45,000,000,000
            // ticks is 75 minutes, or 1.25 hours.
            var ticksAsHours = TimeSpan.FromTicks((long)calculatedHours);
            calculatedHours = ticksAsHours.TotalHours;
            return calculatedHours;
        }
        #endregion
    }
}

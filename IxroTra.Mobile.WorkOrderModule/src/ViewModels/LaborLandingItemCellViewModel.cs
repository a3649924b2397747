/*
 * Holds the bindable state for one technician's row in a labor landing list. The constructor
 * stores the display flags and the technician, copies the supplied labor entries into an
 * observable collection sorted by work date, and then derives a start date, an end date and a
 * count of distinct work days from that sorted order. Whether labor exists, the clocked-in state
 * and the total hours are computed each time they are read. For that reason the collection and
 * technician setters raise change notifications for those computed properties as well as their
 * own. Every setter returns early when the value is unchanged, so no notification is raised for
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class LaborLandingItemCellViewModel : INotifyPropertyChanged
    {
        private ILogger _logger;

        bool canEditLabor;
        public bool CanEditLabor
        {
            get { return canEditLabor; }
            set
            {
                // Skipping equal values keeps bound views from refreshing when nothing changed;
                // the other simple flag and date setters below follow the same pattern.
                if (canEditLabor == value) return;
                canEditLabor = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanEditLabor)));
            }
        }

        bool isClockInRequested;
        public bool IsClockInRequested
        {
            get { return isClockInRequested; }
            set
            {
                if (isClockInRequested == value) return;
                isClockInRequested = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsClockInRequested)));
            }
        }

        bool isClockOutRequested;
        public bool IsClockOutRequested
        {
            get { return isClockOutRequested; }
            set
            {
                if (isClockOutRequested == value) return;
                isClockOutRequested = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsClockOutRequested)));
            }
        }

        bool canNavigate;
        public bool CanNavigate
        {
            get { return canNavigate; }
            set
            {
                if (canNavigate == value) return;
                canNavigate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanNavigate)));
            }
        }

        bool isLoggedInTechnician;
        public bool IsLoggedInTechnician
        {
            get { return isLoggedInTechnician; }
            set
            {
                if (isLoggedInTechnician == value) return;
                isLoggedInTechnician = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoggedInTechnician)));
            }
        }

        /// <summary>
        /// Starts as an empty collection, so when the constructor receives null labors, the
        /// computed properties see zero entries and DaysWorked becomes 0.
        /// </summary>
        private ObservableCollection<Labor> laborList = new ObservableCollection<Labor>();
        public LaborLandingItemCellViewModel(Technician item, List<Labor> labors, ILogger logger, bool canEditLabor, bool isLoggedInTechnician, bool canNavigate)
        {
            IsLoggedInTechnician = isLoggedInTechnician;
            Technician = item;
            CanNavigate = canNavigate;
            _logger = logger;
            CanEditLabor = canEditLabor;

            if (labors != null)
            {
                // Ascending order matters because InitializeLaborGroup reads the first and last
                // entries as the range bounds; entries with a null WorkDate sort before any dated
                // entry.
                labors = labors?.OrderBy(l => l.WorkDate).ToList();
                // ToList has already produced a new list, so the caller's list is not reordered.
                LaborsList = new ObservableCollection<Labor>(labors);
            }

            // Runs once, after the sorted list is in place; later changes to LaborsList do not
            // recompute StartDate, EndDate or DaysWorked.
            InitializeLaborGroup();
        }
        public string TechnicianCode
        {
            get { return Technician.TechnicianCode; }
        }
        public string TechnicianName
        {
            // Leading and trailing spaces are removed, and a missing name reads as an empty
            // string.
            get { return Technician.TechnicianName?.Trim() ?? string.Empty; }
        }

        public ObservableCollection<Labor> LaborsList
        {
            get
            {
                return laborList;
            }
            set
            {
                // Only replacing the whole collection raises these notifications; adding items to
                // the existing collection does not re-raise IsLaborExists, IsClockedIn or
                // TotalHoursWorked.
                if (Equals(laborList, value)) return;
                laborList = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLaborExists)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsClockedIn)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TotalHoursWorked)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LaborsList)));
            }
        }

        DateTime? startDate;
        public DateTime? StartDate
        {
            get { return startDate; }
            set
            {
                if (startDate == value) return;
                startDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StartDate)));
            }
        }
        DateTime? endDate;
        public DateTime? EndDate
        {
            get { return endDate; }
            set
            {
                if (endDate == value) return;
                endDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EndDate)));
            }
        }


        private Technician technician;

        public Technician Technician
        {
            get
            {
                return technician;
            }
            set
            {

                // TechnicianCode, TechnicianName and IsClockedIn all read through this object, so
                // they are announced together with it.
                if (Equals(technician, value)) return;
                technician = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TechnicianCode)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsClockedIn)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TechnicianName)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Technician)));

            }
        }

        int daysWorked;
        public int DaysWorked
        {

            get { return daysWorked; }

            set
            {
                if (daysWorked == value) return;
                daysWorked = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaysWorked)));
            }
        }
        public bool IsLaborExists
        {
            // A null list gives false here, because a null count compared with 0 is false.
            get { return LaborsList?.Count > 0; }

        }
        public bool IsClockedIn
        {
            get
            {
                // Only entries whose TechnicianCode matches this cell's technician count, so
                // another technician's open entry in the same list does not mark this row as
                // clocked in.
                return LaborsList != null && LaborsList.Any(labor => labor.TechnicianCode == TechnicianCode && labor.IsClockedIn);
            }
        }

        public double TotalHoursWorked
        {
            get
            {
                // An empty list sums to 0, and a null list falls back to 0.
                return LaborsList?.Sum(l => l.HoursWorked) ?? 0;
            }
        }

        void InitializeLaborGroup()
        {

            if (LaborsList != null && LaborsList.Any())
            {
                StartDate = LaborsList.FirstOrDefault().WorkDate;
                EndDate = LaborsList.LastOrDefault().WorkDate;
            }
            // Times are dropped before Distinct, so entries at 08:00 and 14:00 on one day plus one
            // entry on a later day count as 2 days; all null WorkDates together count as a single
            // value.
            DaysWorked = LaborsList?.Select(l => l.WorkDate?.Date).Distinct().Count() ?? 0;

        }


        /// <summary>
        /// Applying NonSerialized to the event's backing field keeps subscribers out of binary
        /// serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed, as during construction.
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

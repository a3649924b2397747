/*
 * Summarizes one technician's labor entries for a list cell. The constructor stores the technician
 * and permission flags, copies the labors into LaborsList sorted by work date, then computes the
 * date range, distinct days worked, total hours, clock-in state and trimmed name. These summaries
 * are computed only once, so later changes to LaborsList do not update them. Dispose releases the
 * technician and list references.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Modules.Workorder.ViewModels;

public partial class LaborLandingItemCellViewModel : ObservableObject, IDisposable
{
    public ObservableCollection<Labor> LaborsList { get; set; } = new();
    [ObservableProperty] public bool canEditLabor;
    [ObservableProperty] public bool isClockInRequested;
    [ObservableProperty] public bool isClockOutRequested;
    [ObservableProperty] public bool canNavigate;
    [ObservableProperty] public bool isLoggedInTechnician;
    [ObservableProperty] public string technicianName;
    [ObservableProperty] public DateTime? startDate;
    [ObservableProperty] public DateTime? endDate;
    [ObservableProperty] public int daysWorked;
    [ObservableProperty] public bool isLaborExists;
    [ObservableProperty] public bool isClockedIn;
    [ObservableProperty] public double totalHoursWorked;
    
    public LaborLandingItemCellViewModel(Technician item, List<Labor>? labors, bool canEditLabor, bool isLoggedInTechnician,
        bool canNavigate)
    {
        IsLoggedInTechnician = isLoggedInTechnician;
        Technician = item;
        CanNavigate = canNavigate;
        CanEditLabor = canEditLabor;
        if (labors != null)
        {
            // Sorting makes the first and last entries the earliest and latest work dates, which
            // InitializeLaborGroup reads as StartDate and EndDate; entries with a null WorkDate
            // sort first.
            labors = labors?.OrderBy(l => l.WorkDate).ToList();
            LaborsList = new ObservableCollection<Labor>(labors);
        }
        InitializeLaborGroup();
    }
    
    public string TechnicianCode
    {
        get => Technician.TechnicianCode;
    }

    public Technician Technician { get; set; }

    private void InitializeLaborGroup()
    {
        if (LaborsList != null && LaborsList.Any())
        {
            StartDate = LaborsList.FirstOrDefault().WorkDate;
            EndDate = LaborsList.LastOrDefault().WorkDate;
        }
        // Time of day is dropped, so entries at 8:00 and 14:00 on one day plus one entry on
        // another day count as 2 days.
        DaysWorked = LaborsList?.Select(l => l.WorkDate?.Date).Distinct().Count() ?? 0;
        TotalHoursWorked = LaborsList?.Sum(l => l.HoursWorked) ?? 0.0;
        // Only clocked-in entries whose TechnicianCode matches this technician's code set
        // IsClockedIn.
        IsClockedIn = LaborsList != null && LaborsList.Any(labor => labor.TechnicianCode == TechnicianCode && labor.IsClockedIn);
        IsLaborExists = (LaborsList?.Count ?? 0) > 0;
        TechnicianName = Technician.TechnicianName?.Trim() ?? string.Empty;
    }

    public void Dispose()
    {
        Technician = null;
        LaborsList = null;
    }
}

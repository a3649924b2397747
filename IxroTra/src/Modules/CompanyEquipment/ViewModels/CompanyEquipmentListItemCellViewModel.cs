/*
 * Holds the display values for one equipment row: total hours, distinct days used, and the
 * earliest and latest work dates. All of them are computed once in the constructor from the
 * group's labor records, so later changes to the group are not reflected in the row.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Modules.CompanyEquipment.ViewModels;

public partial class CompanyEquipmentListItemCellViewModel : ObservableObject, IDisposable
{
    public string? ItemDescription { get; set; }

    public decimal TotalHours { get; set; }

    public string? TotalHoursForDisplay { get; set; }

    public CompanyEquipmentGroup? CompanyEquipmentGroup { get; set; }

    public bool IsExpanded { get; set; }

    public string EquipmentCode { get; set; }

    public string EquipmentDescription { get; set; }

    public int DaysUsed { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public bool CanNavigateToDetails { get; set; }

    public CompanyEquipmentListItemCellViewModel(CompanyEquipmentGroup companyEquipmentGroup, bool isExpanded, bool canNavigateToDetails)
    {
        ItemDescription = companyEquipmentGroup.Description;
        EquipmentCode = companyEquipmentGroup.ItemCode;
        EquipmentDescription = companyEquipmentGroup.ItemDescription;
        CompanyEquipmentGroup = companyEquipmentGroup;
        TotalHours = companyEquipmentGroup.CompanyEquipmentsList.Sum(i => i.CompanyEquipmentHours);
        // Always shows two decimals; for example, 7.5 hours shows as 7.50.
        TotalHoursForDisplay = TotalHours.ToString("0.00");
        // Counts calendar days, not records: two entries on one day and one on the next give 2.
        // Records with no WorkDate add one null value to the count.
        DaysUsed = companyEquipmentGroup.CompanyEquipmentsList.Select(c => c.WorkDate?.Date).Distinct().Count();
        // Min and Max skip null dates and give null when no record has a date.
        StartDate = companyEquipmentGroup.CompanyEquipmentsList.Select(c => c.WorkDate).Min();
        EndDate = companyEquipmentGroup.CompanyEquipmentsList.Select(c => c.WorkDate).Max();
        IsExpanded = isExpanded;
        CanNavigateToDetails = canNavigateToDetails;
    }

    public void Dispose()
    {
        CompanyEquipmentGroup = null;
    }
}

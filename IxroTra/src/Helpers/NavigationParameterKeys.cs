namespace IxroTra.Helpers;

// Keys of navigation parameters the pages pass to each other; the strings are the ones the
// receiving view models read.

/// <summary>
/// Keys of the selection list (SelectionListPage) parameters.
/// </summary>
public static class ParameterKeys
{
    public const string ListParameter = "ListParameter";
    public const string CompanyCode = "CompanyCode";
    public const string IsNewRecordForSelectionList = "isNewRecordForSelectionList";
    public const string InitalPrimarySelectedItem = "InitalPrimarySelectedItem";
    public const string Make = "Make";
    public const string SiteId = "SiteId";
}

/// <summary>
/// Keys a page opening the selection list passes with it.
/// </summary>
public static class SelectionListNavParams
{
    public const string ListParameter = ParameterKeys.ListParameter;
    public const string CompanyCode = ParameterKeys.CompanyCode;
    public const string JobCode = "JobCode";
    public const string WorkOrderId = "WorkOrderId";
}

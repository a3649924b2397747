namespace IxroTra.Commons.Constants
{
  /// <summary>
  /// Common constants that are used in the workOrder module
  /// </summary>
  public static class WorkOrderConstants
  {
    /// <summary>
    /// "HHmm" is a 24-hour format with no separator. For example, 2:05 PM formats as "1405".
    /// </summary>
    public const string LaborTimeFormat = "HHmm";
    /// <summary>
    /// Location lookups time out after 1000 ms, which is 1 second.
    /// </summary>
    public const int LocationTimeOutMilliSeconds = 1000;
    public const string ProposedStatusWorkOrder = "Proposed";
  }
}

/*
 * Property key strings sent with telemetry events, grouped by the event they go with, as constants
 * on a struct.
 */
namespace IxroTra.Commons.Helpers;

public struct TelemetryProperties
{
    // Exception
    public const string Exception = "Exception";
    public const string ExceptionMessage = "ExceptionMessage";
    public const string ExceptionStackTrace = "ExceptionStackTrace";

    // NavigatedTo
    public const string NavigatedToViewType = "NavigatedToViewType";

    #region SendRFI
    /// <summary>
    /// The key sent is the plain string "Id", not the member name.
    /// </summary>
    public const string RfiId = "Id";
    public const string RfiWorflow = "WorkflowState";
    public const string ErrorMessage = "ErrorMessage";
    #endregion
}

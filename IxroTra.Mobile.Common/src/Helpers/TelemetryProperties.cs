/*
 * Constant key names for properties attached to telemetry events: exception details, the
 * navigated-to view type, and an RFI's id, workflow state and error message.
 */
namespace IxroTra.Mobile.Common.Helpers
{
    public struct TelemetryProperties
    {
        public const string Exception = "Exception";
        public const string ExceptionMessage = "ExceptionMessage";
        public const string ExceptionStackTrace = "ExceptionStackTrace";

        public const string NavigatedToViewType = "NavigatedToViewType";

        public const string RfiId = "Id";
        public const string RfiWorflow = "WorkflowState";
        public const string ErrorMessage = "ErrorMessage";
    }
}

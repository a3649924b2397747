/*
 * Event name strings for telemetry, kept as constants on a struct so callers can use them without
 * creating an instance.
 */
namespace IxroTra.Commons.Enums;

public struct TelemetryEvents
{
    public const string BackgroundException = "BackgroundExecption";

    public const string NavigatedTo = "NavigatedTo";

    public const string GetError = "GETError";

    #region SendRFI
    public const string SendRFI = "SendRFI";
    #endregion

    #region SendAttachments
    public const string SendAttachments = "SendAttachments";
    #endregion
}

namespace IxroTra.Commons.Enums;

/// <summary>
/// Codes of a push that reached the server but did not complete; such records are sent again.
/// A signature whose e-mail could not be sent comes back with 412.
/// </summary>
public enum ErrorOnOfflineSyncCode
{
    EmailNotSent = 412
}

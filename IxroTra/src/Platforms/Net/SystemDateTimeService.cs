/*
 * Formats DateTime values in the current culture after converting them to local time. The
 * date-time form joins the short date and the short time with a space, and the twelve-hour check
 * looks for the AM/PM designator 't' in the culture's short time pattern.
 */
using System.Globalization;
using IxroTra.Commons.Interface;

namespace IxroTra.Services;

/// <summary>
/// This machine's date formats (net10.0): the current culture's short date and time patterns.
/// </summary>
public class SystemDateTimeService : ISystemDateTimeService
{
    /// <summary>
    /// ToLocalTime treats a value of Unspecified kind as UTC and leaves a Local value unchanged.
    /// </summary>
    public string ConvertToDeviceShortDateFormat(DateTime inputDateTime)
        => inputDateTime.ToLocalTime().ToString("d", CultureInfo.CurrentCulture);

    public string ConvertToDeviceShortTimeFormat(DateTime inputDateTime)
        => inputDateTime.ToLocalTime().ToString("t", CultureInfo.CurrentCulture);

    public string ConvertToDeviceShortDateTimeFormat(DateTime inputDateTime)
        => ConvertToDeviceShortDateFormat(inputDateTime) + " " + ConvertToDeviceShortTimeFormat(inputDateTime);

    public bool CheckIsTwelveTimeFormat()
        => CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains('t');
}

/*
 * Formats DateTime values in the device's short date, time or date-time style and reports whether
 * the device uses twelve-hour time.
 */
namespace IxroTra.Commons.Interface;

public interface ISystemDateTimeService
{
    string ConvertToDeviceShortDateFormat(DateTime inputDateTime);
    string ConvertToDeviceShortTimeFormat(DateTime inputDateTime);
    string ConvertToDeviceShortDateTimeFormat(DateTime inputDateTime);
    bool CheckIsTwelveTimeFormat();
}

/*
 * Formats a DateTime with the device's own Android date and time patterns by turning it into a
 * Java Date through epoch milliseconds. A null conversion gives an empty string, and the 12-hour
 * check reads the device's 24-hour setting.
 */
using System;
using Android.App;
using Android.Text.Format;
using Java.Util;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;

namespace IxroTra.Services;

public class SystemDateTimeService : ISystemDateTimeService
{
    public string ConvertToDeviceShortDateFormat(DateTime inputDateTime)
    {
        Java.Text.DateFormat format = DateFormat.GetDateFormat(Application.Context);
        long? ms = DateTimeFormatHelper.ConvertDateTimeToUnixTime(inputDateTime);
        if(ms == null)
            return String.Empty;
        // The Java Date wraps a native object, so using disposes it once the text is produced.
        using var date = new Date((long)ms);
        return format.Format(date);
    }

    public string ConvertToDeviceShortTimeFormat(DateTime inputDateTime)
    {
        Java.Text.DateFormat format = DateFormat.GetTimeFormat(Application.Context);
        long? ms = DateTimeFormatHelper.ConvertDateTimeToUnixTime(inputDateTime);
        if(ms == null)
            return String.Empty;
        using var date = new Date((long)ms);
        return format.Format(date);
    }

    public string ConvertToDeviceShortDateTimeFormat(DateTime inputDateTime)
    {
        Java.Text.DateFormat dateFormat = DateFormat.GetTimeFormat(Application.Context);
        Java.Text.DateFormat timeFormat = DateFormat.GetDateFormat(Application.Context);
        long? ms = DateTimeFormatHelper.ConvertDateTimeToUnixTime(inputDateTime);
        if(ms == null)
            return String.Empty;
        using var date = new Date((long)ms);
        // The result is the date pattern text, a space, then the time pattern text, because
        // timeFormat holds the date format here.
        return timeFormat.Format(date) + " " + dateFormat.Format(date);
    }

    public bool CheckIsTwelveTimeFormat()
    {
       return !DateFormat.Is24HourFormat(Application.Context);
    }
}

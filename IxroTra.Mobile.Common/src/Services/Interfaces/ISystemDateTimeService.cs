namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;

    /// <summary>
    /// Provides an interface for services handling the current system date and time format.
    /// </summary>
    public interface ISystemDateTimeService
    {
        /// <summary>
        /// Converts the provided DateTime to device short date format.
        /// Example: 1/17/2019
        /// </summary>
        /// <example> 1/17/2019</example>
        /// <param name="inputDateTime">Date requiring conversion.</param>
        /// <returns>DateTime in current device's short date format</returns>
        string ConvertToDeviceShortDateFormat(DateTime inputDateTime);

        /// <summary>
        /// Converts the provided DateTime to device short time format.
        /// Example: 11:35 AM
        /// </summary>
        /// <example> 11:35 AM</example>
        /// <param name="inputDateTime">DateTime requiring conversion.</param>
        /// <returns>DateTime in current device's short time format</returns>
        string ConvertToDeviceShortTimeFormat(DateTime inputDateTime);

        /// <summary>
        /// Converts the provided DateTime to device short date and time format.
        /// Example: 1/17/2019 11:35 AM
        /// </summary>
        /// <param name="inputDateTime">DateTime requiring conversion.</param>
        /// <returns>DateTime in current device's short date and time format</returns>
        string ConvertToDeviceShortDateTimeFormat(DateTime inputDateTime);

        /// <summary>
        /// Determines whether or not the current device's time format is 12 hour or 24 hour.
        /// </summary>
        /// <returns>True if the current device's time format is 12 hour. False if it is not.</returns>
        bool CheckIsTwelveTimeFormat();
    }
}

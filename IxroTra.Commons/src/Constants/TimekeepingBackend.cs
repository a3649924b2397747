/*
 * Back-end path segments for timekeeping, where PreTimeCards is a three-segment path.
 */
namespace IxroTra.Commons.Constants
{
    public static class TimekeepingBackend
    {
        public const string PayPeriod = "payPeriod";
        public const string PreTimeCards = "preTimeCard/labors/nonWorkOrder";
    }
}

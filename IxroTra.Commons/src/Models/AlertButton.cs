/*
 * Describes one alert button: its label, its kind, and a callback that takes a string.
 */
using IxroTra.Commons.Enums;
namespace IxroTra.Commons.Models
{
    public class AlertButton
    {
        public string? ButtonName { get; set; }

        public AlertButtonType ButtonType { get; set; }

        public Action<string>? ButtonAction { get; set; }
    }
}

/*
 * A TimePicker subtype with no added members, told apart only by its type.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class BorderlessTimePicker : TimePicker
    {
    }
}

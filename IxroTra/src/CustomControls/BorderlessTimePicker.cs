/*
 * A TimePicker subclass that adds no behaviour or properties of its own.
 */
namespace IxroTra.CustomControls;

public class BorderlessTimePicker:TimePicker
{
    public BorderlessTimePicker()
    {

    }
}

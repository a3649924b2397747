/*
 * A Syncfusion numeric entry whose Culture is set to en-US at construction, so by default it
 * parses and shows numbers the en-US way instead of following the device culture.
 */
using Syncfusion.Maui.Inputs;
using System.Globalization;

namespace IxroTra.CustomControls;

public class STMNumericEntry : SfNumericEntry
{
    public STMNumericEntry() : base()
    {
        Culture = new CultureInfo("en-US");
    }
}

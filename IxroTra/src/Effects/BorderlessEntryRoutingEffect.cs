/*
 * Marker routing effect with no behavior of its own; platform effects supply it.
 */
using Microsoft.Maui.Controls;

namespace IxroTra.Effects
{
    // For Routing Effects
    public class BorderlessEntryRoutingEffect : RoutingEffect
    {
        public BorderlessEntryRoutingEffect() { }
    }
}

/*
 * Marker routing effect with no members; any behavior comes from a platform effect.
 */
using Microsoft.Maui.Controls;

namespace IxroTra.Effects;

//For NumericEntryAccessoryViewRoutingEffect
public class NumericEntryAccessoryViewRoutingEffect : RoutingEffect
{
	public NumericEntryAccessoryViewRoutingEffect()
	{
	}
}

/*
 * Markup extension whose Text keys are looked up in the OtherChargesAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class OtherChargesAutomationIdsExtension : BaseResourceFileExtension<OtherChargesAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.OtherChargesAutomationIds"; }
    }
}

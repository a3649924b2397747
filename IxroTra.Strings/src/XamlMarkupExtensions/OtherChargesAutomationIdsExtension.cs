/*
 * Directs the base resource lookup to the OtherChargesAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class OtherChargesAutomationIdsExtension : BaseResourceFileExtension<OtherChargesAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.OtherChargesAutomationIds";
    }
}

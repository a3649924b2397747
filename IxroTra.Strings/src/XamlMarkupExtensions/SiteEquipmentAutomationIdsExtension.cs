/*
 * Directs the base resource lookup to the SiteEquipmentAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class SiteEquipmentAutomationIdsExtension : BaseResourceFileExtension<SiteEquipmentAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.SiteEquipmentAutomationIds";
    }
}

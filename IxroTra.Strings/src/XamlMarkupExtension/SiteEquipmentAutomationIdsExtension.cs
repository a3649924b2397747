/*
 * Markup extension whose Text keys are looked up in the SiteEquipmentAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class SiteEquipmentAutomationIdsExtension : BaseResourceFileExtension<SiteEquipmentAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.SiteEquipmentAutomationIds"; }
    }
}

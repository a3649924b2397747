/*
 * Markup extension whose Text keys are looked up in the CompanyEquipmentAutomationIds resource
 * table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class CompanyEquipmentAutomationIdsExtension : BaseResourceFileExtension<CompanyEquipmentAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.CompanyEquipmentAutomationIds"; }
    }
}

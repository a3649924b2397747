/*
 * Points the base lookup at the CompanyEquipmentAutomationIds resources in this extension's own
 * assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class CompanyEquipmentAutomationIdsExtension : BaseResourceFileExtension<CompanyEquipmentAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.CompanyEquipmentAutomationIds";
    }
}

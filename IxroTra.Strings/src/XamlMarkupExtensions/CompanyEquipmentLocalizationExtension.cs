/*
 * Points the base lookup at the CompanyEquipmentLocalization resources in this extension's own
 * assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class CompanyEquipmentLocalizationExtension : BaseResourceFileExtension<CompanyEquipmentLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.CompanyEquipmentLocalization";
    }
}

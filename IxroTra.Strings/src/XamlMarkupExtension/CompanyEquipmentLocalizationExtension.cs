/*
 * Markup extension whose Text keys are looked up in the CompanyEquipmentLocalization resource
 * table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class CompanyEquipmentLocalizationExtension : BaseResourceFileExtension<CompanyEquipmentLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.CompanyEquipmentLocalization"; }
    }
}

/*
 * Markup extension whose Text keys are looked up in the SiteEquipmentLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class SiteEquipmentLocalizationExtension : BaseResourceFileExtension<SiteEquipmentLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.SiteEquipmentLocalization"; }
    }
}

/*
 * Directs the base resource lookup to the SiteEquipmentLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class SiteEquipmentLocalizationExtension : BaseResourceFileExtension<SiteEquipmentLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.SiteEquipmentLocalization";
    }
}

/*
 * Directs the base resource lookup to the CustomItemLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class CustomItemLocalizationExtension : BaseResourceFileExtension<CustomItemLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.CustomItemLocalization";
    }
}

/*
 * Directs the base resource lookup to the MaterialLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class MaterialLocalizationExtension : BaseResourceFileExtension<MaterialLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.MaterialLocalization";
    }
}

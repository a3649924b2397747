/*
 * Markup extension that resolves Text keys from the MaterialLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class MaterialLocalizationExtension : BaseResourceFileExtension<MaterialLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.MaterialLocalization"; }
    }
}

/*
 * Markup extension that resolves Text keys from the DocsImagesLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class DocsImagesLocalizationExtension : BaseResourceFileExtension<DocsImagesLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.DocsImagesLocalization"; }
    }
}

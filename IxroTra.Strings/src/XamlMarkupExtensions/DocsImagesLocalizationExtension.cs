/*
 * Directs the base resource lookup to the DocsImagesLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class DocsImagesLocalizationExtension : BaseResourceFileExtension<DocsImagesLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.DocsImagesLocalization";
    }
}

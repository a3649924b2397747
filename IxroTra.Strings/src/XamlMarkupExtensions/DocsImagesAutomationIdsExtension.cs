/*
 * Directs the base resource lookup to the DocsImagesAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class DocsImagesAutomationIdsExtension : BaseResourceFileExtension<DocsImagesAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.DocsImagesAutomationIds";
    }
}

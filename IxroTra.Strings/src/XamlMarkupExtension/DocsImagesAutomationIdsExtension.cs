/*
 * Markup extension that resolves Text keys from the DocsImagesAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class DocsImagesAutomationIdsExtension : BaseResourceFileExtension<DocsImagesAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.DocsImagesAutomationIds"; }
    }
}

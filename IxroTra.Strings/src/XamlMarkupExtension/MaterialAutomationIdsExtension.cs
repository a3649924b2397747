/*
 * Markup extension that resolves Text keys from the MaterialAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class MaterialAutomationIdsExtension : BaseResourceFileExtension<MaterialAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.MaterialAutomationIds"; }
    }
}

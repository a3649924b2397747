/*
 * Markup extension that resolves Text keys from the CustomItemAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class CustomItemAutomationIdsExtension : BaseResourceFileExtension<CustomItemAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.CustomItemAutomationIds"; }
    }
}

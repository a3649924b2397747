/*
 * Markup extension that resolves Text keys from the FormsAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class FormsAutomationIdsExtension : BaseResourceFileExtension<FormsAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.FormsAutomationIds"; }
    }
}

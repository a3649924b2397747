/*
 * Directs the base resource lookup to the CustomItemAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class CustomItemAutomationIdsExtension : BaseResourceFileExtension<CustomItemAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.CustomItemAutomationIds";
    }
}

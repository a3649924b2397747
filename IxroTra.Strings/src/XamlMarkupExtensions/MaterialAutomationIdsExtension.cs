/*
 * Directs the base resource lookup to the MaterialAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class MaterialAutomationIdsExtension : BaseResourceFileExtension<MaterialAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.MaterialAutomationIds";
    }
}

/*
 * Directs the base resource lookup to the IxroTraAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class IxroTraAutomationIdsExtension : BaseResourceFileExtension<IxroTraAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.IxroTraAutomationIds";
    }
}

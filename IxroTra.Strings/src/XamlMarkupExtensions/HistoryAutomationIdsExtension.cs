/*
 * Directs the base resource lookup to the HistoryAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class HistoryAutomationIdsExtension : BaseResourceFileExtension<HistoryAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.HistoryAutomationIds";
    }
}

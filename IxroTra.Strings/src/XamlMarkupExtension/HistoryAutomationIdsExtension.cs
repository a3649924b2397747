/*
 * Markup extension that resolves Text keys from the HistoryAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class HistoryAutomationIdsExtension : BaseResourceFileExtension<HistoryAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.HistoryAutomationIds"; }
    }
}

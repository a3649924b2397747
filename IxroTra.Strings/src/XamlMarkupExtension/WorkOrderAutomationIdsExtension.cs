/*
 * Markup extension that resolves Text keys from the WorkOrderAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class WorkOrderAutomationIdsExtension : BaseResourceFileExtension<WorkOrderAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.WorkOrderAutomationIds"; }
    }
}

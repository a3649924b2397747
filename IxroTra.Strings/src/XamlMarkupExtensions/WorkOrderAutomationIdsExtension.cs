/*
 * Directs the base resource lookup to the WorkOrderAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class WorkOrderAutomationIdsExtension : BaseResourceFileExtension<WorkOrderAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.WorkOrderAutomationIds";
    }
}

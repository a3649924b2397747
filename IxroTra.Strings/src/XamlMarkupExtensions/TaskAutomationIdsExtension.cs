/*
 * Directs the base lookup to the TaskAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class TaskAutomationIdsExtension : BaseResourceFileExtension<TaskAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.TaskAutomationIds";
    }
}

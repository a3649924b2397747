/*
 * Markup extension that resolves Text keys from the TaskAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class TaskAutomationIdsExtension : BaseResourceFileExtension<TaskAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.TaskAutomationIds"; }
    }
}

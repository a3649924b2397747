/*
 * Markup extension resolving Text keys from the TaskLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class TaskLocalizationExtension : BaseResourceFileExtension<TaskLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.TaskLocalization"; }
    }
}

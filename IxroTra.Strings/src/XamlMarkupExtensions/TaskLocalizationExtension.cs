/*
 * Directs the base lookup to the TaskLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class TaskLocalizationExtension : BaseResourceFileExtension<TaskLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.TaskLocalization";
    }
}

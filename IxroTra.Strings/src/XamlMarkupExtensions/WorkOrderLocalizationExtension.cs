/*
 * Directs the base resource lookup to the WorkOrderLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class WorkOrderLocalizationExtension : BaseResourceFileExtension<WorkOrderLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.WorkOrderLocalization";
    }
}

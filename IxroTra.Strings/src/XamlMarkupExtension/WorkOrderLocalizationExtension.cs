/*
 * Markup extension that resolves Text keys from the WorkOrderLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class WorkOrderLocalizationExtension : BaseResourceFileExtension<WorkOrderLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.WorkOrderLocalization"; }
    }
}

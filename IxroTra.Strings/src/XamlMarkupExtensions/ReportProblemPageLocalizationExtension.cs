/*
 * Points the base lookup at the ReportProblemPageLocalization resources in this extension's own
 * assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class ReportProblemPageLocalizationExtension : BaseResourceFileExtension<ReportProblemPageLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.ReportProblemPageLocalization";
    }
}

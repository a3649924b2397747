/*
 * Points the base lookup at the ReportProblemPageAutomationId resources in this extension's own
 * assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class ReportProblemPageAutomationIdExtension : BaseResourceFileExtension<ReportProblemPageAutomationIdExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.ReportProblemPageAutomationId";
    }
}

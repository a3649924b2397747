/*
 * Directs the base resource lookup to the TimekeepingAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class TimekeepingAutomationIdExtension : BaseResourceFileExtension<TimekeepingAutomationIdExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.TimekeepingAutomationIds";
    }
}

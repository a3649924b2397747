/*
 * Markup extension that resolves Text keys from the TimekeepingAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class TimekeepingAutomationIdExtension : BaseResourceFileExtension<TimekeepingAutomationIdExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.TimekeepingAutomationIds"; }
    }
}

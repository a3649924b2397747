/*
 * Directs the base resource lookup to the SignatureAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class SignatureAutomationIdExtension : BaseResourceFileExtension<SignatureAutomationIdExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.SignatureAutomationIds";
    }
}

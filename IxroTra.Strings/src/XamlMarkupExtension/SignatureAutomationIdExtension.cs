/*
 * Markup extension that resolves Text keys from the SignatureAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class SignatureAutomationIdExtension : BaseResourceFileExtension<SignatureAutomationIdExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.SignatureAutomationIds"; }
    }
}

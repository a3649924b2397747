/*
 * Markup extension that resolves Text keys from the SignatureLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class SignatureLocalizationExtension : BaseResourceFileExtension<SignatureLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.SignatureLocalization"; }
    }
}

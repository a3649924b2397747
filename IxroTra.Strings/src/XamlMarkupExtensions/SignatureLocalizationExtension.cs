/*
 * Directs the base resource lookup to the SignatureLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class SignatureLocalizationExtension : BaseResourceFileExtension<SignatureLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.SignatureLocalization";
    }
}

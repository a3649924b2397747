/*
 * Directs the base resource lookup to the OtherChargesLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class OtherChargesLocalizationExtension : BaseResourceFileExtension<OtherChargesLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.OtherChargesLocalization";
    }
}

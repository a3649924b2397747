/*
 * Markup extension that resolves Text keys from the OtherChargesLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class OtherChargesLocalizationExtension : BaseResourceFileExtension<OtherChargesLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.OtherChargesLocalization"; }
    }
}

/*
 * Markup extension that resolves Text keys from the CustomItemLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class CustomItemLocalizationExtension : BaseResourceFileExtension<CustomItemLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.CustomItemLocalization"; }
    }
}

/*
 * Markup extension that resolves Text keys from the SiteContactsLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class SiteContactsLocalizationExtension : BaseResourceFileExtension<SiteContactsLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.SiteContactsLocalization"; }
    }
}

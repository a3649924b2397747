/*
 * Directs the base resource lookup to the SiteContactsLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class SiteContactsLocalizationExtension : BaseResourceFileExtension<SiteContactsLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.SiteContactsLocalization";
    }
}

/*
 * Directs the base resource lookup to the SiteContactsAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class SiteContactsAutomationIdsExtension : BaseResourceFileExtension<SiteContactsAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.SiteContactsAutomationIds";
    }
}

/*
 * Markup extension whose Text keys are looked up in the SiteContactsAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class SiteContactsAutomationIdsExtension : BaseResourceFileExtension<SiteContactsAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.SiteContactsAutomationIds"; }
    }
}

/*
 * Directs the base resource lookup to the PurchaseOrderAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class PurchaseOrderAutomationIdsExtension : BaseResourceFileExtension<PurchaseOrderAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.PurchaseOrderAutomationIds";
    }
}

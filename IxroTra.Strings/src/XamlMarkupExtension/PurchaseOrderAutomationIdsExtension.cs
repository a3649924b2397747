/*
 * Markup extension whose Text keys are looked up in the PurchaseOrderAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class PurchaseOrderAutomationIdsExtension : BaseResourceFileExtension<PurchaseOrderAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.PurchaseOrderAutomationIds"; }
    }
}

/*
 * Markup extension whose Text keys are looked up in the PurchaseOrderLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class PurchaseOrderLocalizationExtension : BaseResourceFileExtension<PurchaseOrderLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.PurchaseOrderLocalization"; }
    }
}

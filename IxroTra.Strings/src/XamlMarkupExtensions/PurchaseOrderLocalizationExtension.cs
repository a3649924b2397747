/*
 * Directs the base resource lookup to the PurchaseOrderLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class PurchaseOrderLocalizationExtension : BaseResourceFileExtension<PurchaseOrderLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.PurchaseOrderLocalization";
    }
}

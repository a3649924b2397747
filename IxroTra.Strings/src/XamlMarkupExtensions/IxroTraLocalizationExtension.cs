/*
 * Directs the base lookup to the IxroTraLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class IxroTraLocalizationExtension : BaseResourceFileExtension<IxroTraLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.IxroTraLocalization";
    }
}

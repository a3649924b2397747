/*
 * Directs the base lookup to the HistoryLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class HistoryLocalizationExtension : BaseResourceFileExtension<HistoryLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.HistoryLocalization";
    }
}
